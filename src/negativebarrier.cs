/*
 * Destroys any object whose name is exactly "plane" when it enters this trigger.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class negativebarrier : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider col)
    {
        if (string.Equals(col.gameObject.name, "plane")) Destroy(col.gameObject);
    }
}
