/*
 * Sets the shared menus.menu value to 1 on start and logs it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class menufromterrain : MonoBehaviour
{
    #region Methods

    public void Start()
    {
        menus.menu = 1;
        Debug.Log(RuntimeServices.op_Addition(string.Empty, menus.menu));
    }

    #endregion
}
