/*
 * Holds the static menu value, which menufromterrain sets to 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class menus : MonoBehaviour
{
    #region Fields

    public static int menu;

    #endregion

    #region Methods

    public void Start()
    {
    }

    #endregion
}
