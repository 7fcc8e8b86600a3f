/*
 * Pins its object to constantfollow's screen position each frame by copying the projected x and y.
 * Start takes the static follow object set by knower when one exists; otherwise the Inspector
 * value stays.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class movething : MonoBehaviour
{
    #region Fields

    public static GameObject follow;

    public GameObject constantfollow;

    public static bool teller;

    #endregion

    #region Methods

    public void Start()
    {
        if (follow)
        {
            constantfollow = follow;
        }
    }

    public void Update()
    {
        Vector3 screenPoint = Camera.main.WorldToScreenPoint(constantfollow.transform.position);
        Vector3 position = transform.position;
        position.x = screenPoint.x;
        transform.position = position;
        position = transform.position;
        position.y = screenPoint.y;
        transform.position = position;
    }

    #endregion
}
