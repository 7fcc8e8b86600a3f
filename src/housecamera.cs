/*
 * Shows camera1 while an object tagged bullettarget is inside this trigger, and hides it half a
 * second after that object leaves.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class housecamera : MonoBehaviour
{
    #region Fields

    public GameObject camera1;

    #endregion

    #region Methods

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "bullettarget")
        {
            Debug.Log("you are within range");
            camera1.gameObject.active = true;
        }
    }

    /// <summary>
    /// Unity runs this IEnumerator as a coroutine, which lets the hide wait 0.5 seconds of scaled
    /// time.
    /// </summary>
    public IEnumerator OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "bullettarget")
        {
            Debug.Log("Tumetoka!!");
            yield return new WaitForSeconds(0.5f);
            camera1.gameObject.active = false;
        }
    }

    #endregion
}
