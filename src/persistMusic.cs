/*
 * Keeps the object carrying this component alive across scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class persistMusic : MonoBehaviour
{
    public virtual void Start()
    {
        DontDestroyOnLoad(this);
    }
}
