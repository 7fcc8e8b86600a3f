/*
 * Has only empty Start and Update callbacks, so it does nothing at runtime.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class funnyscript : MonoBehaviour
{
    #region Methods

    public void Start()
    {
    }

    public void Update()
    {
    }

    #endregion
}
