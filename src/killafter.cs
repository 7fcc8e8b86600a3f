/*
 * Destroys its object one second after the component starts.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class killafter : MonoBehaviour
{
    #region Methods

    public void Start()
    {
        Destroy(gameObject, 1);
    }

    #endregion
}
