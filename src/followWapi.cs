/*
 * Makes its object chase the object tagged wapi while it is within Distance units. Each frame the
 * object turns toward its target with a slerp scaled by Smooth and moves toward it at Speed units
 * per second; farther away, it does not move.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class followWapi : MonoBehaviour
{
    #region Fields

    private Transform Player;

    public float Speed;

    public float Distance;

    public float Smooth;

    #endregion

    #region Constructors

    public followWapi()
    {
        Speed = 1;
        Distance = 15;
        Smooth = 2;
    }

    #endregion

    #region Methods

    public void Awake()
    {
    }

    public void Update()
    {
        // The tagged object is looked up again every frame, so a newly tagged object is picked up.
        Player = GameObject.FindGameObjectWithTag("wapi").transform;
        // At exactly Distance the chase still runs; only a larger gap stops it.
        if (!(Vector3.Distance(Player.position, transform.position) > Distance))
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Player.position - transform.position), Time.deltaTime * Smooth);
            transform.position = Vector3.MoveTowards(transform.position, Player.position, Speed * Time.deltaTime);
        }
    }

    #endregion
}
