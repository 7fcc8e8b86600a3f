/*
 * Each press of Fire2 toggles the spark object on or off, and onner keeps track of its state.
 */
using System;
using UnityEngine;

[Serializable]
public class protector : MonoBehaviour
{
    public bool onner;
    public GameObject spark;

    public virtual void Start()
    {
        spark.gameObject.active = false;
    }

    public virtual void Update()
    {
        // GetButtonDown is true only in the frame of the press, so holding the button toggles
        // once.
        if (Input.GetButtonDown("Fire2"))
        {
            if (!onner)
            {
                onner = true;
                spark.gameObject.active = true;
            }
            else
            {
                onner = false;
                spark.gameObject.active = false;
            }
        }
    }
} 
