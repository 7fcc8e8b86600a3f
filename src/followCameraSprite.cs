/*
 * Keeps the aspect object at FollowingObject's screen position, copying the main camera's
 * projected x and y on each GUI pass and leaving aspect's own z unchanged.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class followCameraSprite : MonoBehaviour
{
    #region Fields

    public GameObject FollowingObject;

    public GameObject aspect;

    #endregion

    #region Methods

    public void OnGUI()
    {
        Vector3 screenPoint = Camera.main.WorldToScreenPoint(FollowingObject.transform.position);
        Vector3 position = aspect.transform.position;
        position.x = screenPoint.x;
        aspect.transform.position = position;
        position = aspect.transform.position;
        position.y = screenPoint.y;
        aspect.transform.position = position;
    }

    #endregion
}
