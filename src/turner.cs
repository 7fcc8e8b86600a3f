/*
 * Steers the object from device tilt, where the accelerometer's x reading turns yaw and sets roll,
 * and the transform eases toward that rotation each frame while pitch decays to zero. The same
 * reading pans the audio source and raises its pitch. heightchanger moves the object and tilts its
 * nose by comparing against the last height.
 */
using System;
using UnityEngine;

[Serializable]
public class turner : MonoBehaviour
{
    public float turnSpeed = 1f;
    public float maxTurnLean = 50f;
    public float maxTilt = 100f;
    public float aboveheight = 0f;
    public float sensitivity;
    public AudioSource planesound;
    public float real = 0f;
    private float normalizedSpeed = 0.2f;
    private Vector3 euler = Vector3.zero;
    public bool horizontalOrientation = true;

    public virtual void Start()
    {
        sensitivity = 50;
    }

    public virtual void Update()
    {
        Vector3 acceleration = Input.acceleration;
        euler.y += acceleration.x * turnSpeed;
        // Lerp with t of 1 returns its target, so roll is doubled: x of 0.5 gives -100 degrees.
        euler.z = Mathf.Lerp(euler.z, -acceleration.x * maxTurnLean, 1) * 2;
        Quaternion desiredRotation = Quaternion.Euler(euler);
        real = acceleration.x;

        // Dead zone: readings within 0.4 keep sound centred, while 0.7 pans to -0.7.
        if (real >= -0.4f && real <= 0.4f)
        {
            planesound.panStereo = 0f;
        }
        else
        {
            planesound.panStereo = -real;
        }

        if (real < 0) real *= -1;

        // Uses the absolute tilt, so 0.3 either way gives pitch 1.3.
        planesound.pitch = 1f + real;

        transform.rotation = Quaternion.Lerp(transform.rotation, desiredRotation, Time.deltaTime * sensitivity);
        euler.x = Mathf.Lerp(euler.x, 0 * maxTilt, 1 * Time.deltaTime);
    }

    public virtual void heightchanger(float theheight)
    {
        transform.position = new Vector3(transform.position.x, theheight, transform.position.z);

        // Dropping below the stored height eases euler.x 9% toward +maxTilt; otherwise toward
        // -maxTilt.
        if (aboveheight > theheight) 
        {
            euler.x = Mathf.Lerp(euler.x, 1 * maxTilt, 0.09f);
            aboveheight = theheight;
            planesound.pitch = 1.1f;
        }
        else
        {
            euler.x = Mathf.Lerp(euler.x, -1 * maxTilt, 0.09f);
            aboveheight = theheight;
            planesound.pitch = 1.1f;
        }
    }

    public virtual void sensitivityfunction(float data)
    {
        sensitivity = data;
    }
}
