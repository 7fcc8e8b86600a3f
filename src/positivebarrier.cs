/*
 * When an object named "plane" enters, hides other for three seconds, then shows it again.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class positivebarrier : MonoBehaviour
{
    public GameObject other;

    /// <summary>
    /// Returning IEnumerator makes Unity run this trigger as a coroutine, so the wait pauses only
    /// this handler.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider col)
    {
        if (string.Equals(col.gameObject.name, "plane"))
        {
            other.gameObject.active = false;

            yield return new WaitForSeconds(3);


            other.gameObject.active = true;

        }

    }
}
