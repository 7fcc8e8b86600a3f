/*
 * Controls an instruction panel: it is hidden on Start, show reveals it and NOTshow hides it, and
 * both calls play the sound first.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class instructions : MonoBehaviour
{
    #region Fields

    public AudioSource sound;

    public GameObject instruct;

    #endregion

    #region Methods

    public void Start()
    {
        instruct.gameObject.active = false;
    }

    public void show()
    {
        sound.Play();
        instruct.gameObject.active = true;
    }

    public void NOTshow()
    {
        sound.Play();
        instruct.gameObject.active = false;
    }

    #endregion
}
