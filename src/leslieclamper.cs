/*
 * Keeps its object's height between 200 and 330 every frame. For example, y 350 becomes 330, while
 * x and z stay unchanged.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class leslieclamper : MonoBehaviour
{
    #region Methods

    public void Update()
    {
        float clamped = Mathf.Clamp(gameObject.transform.position.y, 200, 330);
        Vector3 position = gameObject.transform.position;
        position.y = clamped;
        gameObject.transform.position = position;
    }

    #endregion
}
