/*
 * Moves its object to parent's position every frame, leaving its rotation and scale alone.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class keepsafe : MonoBehaviour
{
    #region Fields

    public Transform parent;

    #endregion

    #region Methods

    public void Start()
    {
    }

    public void Update()
    {
        gameObject.transform.position = parent.transform.position;
    }

    #endregion
}
