/*
 * Tracks whether a ray from this object toward target first hits something other than terrain.
 * While it does, OnGUI creates one Radar marker under parentObject and hands this object to
 * movething as the thing to follow. When terrain blocks the ray or it hits nothing, the marker is
 * destroyed and counter is reset, so a later sighting creates a new one.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class knower : MonoBehaviour
{
    #region Fields

    public GameObject target;

    public bool permission;

    public RaycastHit hit;

    public Transform target1;

    public GameObject controlled;

    public Camera camera1;

    public object screenPos;

    public bool targerter;

    public GameObject FollowingObject;

    public GameObject Radar;

    public Transform parentObject;

    public int counter;

    public GameObject Radartheobject;

    #endregion

    #region Methods

    public void Start()
    {
        counter = 0;
    }

    public void OnGUI()
    {
        // counter limits each sighting to one marker, because OnGUI can run several times a frame.
        if (targerter && counter <= 0)
        {
            GameObject marker = Instantiate(Radar);
            marker.transform.parent = parentObject.transform;
            Radartheobject = marker;
            // movething copies follow only in its Start, so components already started keep their
            // old target.
            movething.follow = gameObject;
            counter = counter + 1;
        }
    }

    public void Update()
    {
        Vector3 toTarget = target.transform.position - transform.position;
        if (Physics.Raycast(transform.position, toTarget, out hit) && hit.collider.tag != "Terrain")
        {
            targerter = true;
        }
        else
        {
            targerter = false;
            Destroy(Radartheobject);
            counter = 0;
        }
        Debug.DrawRay(transform.position, toTarget, Color.green);
    }

    #endregion
}
