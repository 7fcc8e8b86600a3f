/*
 * Gives the attached object a fixed lifetime by destroying it after it starts.
 */
using System;
using UnityEngine;



[Serializable]
public class killerdiebullet : MonoBehaviour {
    public killerdiebullet() {
    }

    public virtual void Start() {
        // The delay is in seconds, and the whole GameObject is removed, not just this component.
        Destroy(gameObject, 2);
    }

    public virtual void Update() {
    }

    public virtual void Main() {
    }

}
