/*
 * Vibrates the device once at start, waits three seconds of scaled time, then loads the menu
 * scene.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class loadscreen : MonoBehaviour
{
    #region Fields

    public int loader;

    #endregion

    #region Methods

    public IEnumerator Start()
    {
        Handheld.Vibrate();
        yield return new WaitForSeconds(3);
        Application.LoadLevel("menu");
    }

    #endregion
}
