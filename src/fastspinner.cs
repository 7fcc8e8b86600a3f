/*
 * Spins its object three degrees about its local y axis every frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class fastspinner : MonoBehaviour
{
    #region Methods

    public void Update()
    {
        transform.Rotate(0, 3, 0);
    }

    #endregion
}
