/*
 * Stops time-scaled game time by setting Time.timeScale to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class pause : MonoBehaviour
{
    public virtual void pauser()
    {
        Time.timeScale = 0;
    }
}
