/*
 * Pushes this object's Rigidbody along its forward axis every physics step, with force scaled by
 * thrust.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Addforce : MonoBehaviour
{
    public float thrust;

    public Rigidbody rb;

    public Vector3 currentPosition;

    public virtual void Awake()
    {
        currentPosition = transform.position;
    }

    public virtual void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    public virtual void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime is the fixed step, so thrust 100 at 0.02s applies
        // force 2.
        rb.AddForce(transform.forward * (thrust * Time.deltaTime));
    }

    public virtual void Main()
    {
    }
}
