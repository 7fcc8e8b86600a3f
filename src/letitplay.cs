/*
 * Plays exp once whenever the static ready flag is set, then clears the flag so the sound does not
 * repeat every frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class letitplay : MonoBehaviour
{
    #region Fields

    public static bool ready;

    public AudioSource exp;

    #endregion

    #region Methods

    public void Update()
    {
        if (ready)
        {
            exp.Play();
            ready = false;
        }
    }

    #endregion
}
