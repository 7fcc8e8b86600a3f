/*
 * On each left mouse press, casts a ray from the main camera through the cursor and logs the name
 * of the first collider it hits.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class mouseclicker : MonoBehaviour
{
    #region Methods

    public void Start()
    {
    }

    public void Update()
    {
        if (!Input.GetMouseButtonDown(0))
        {
            return;
        }

        RaycastHit raycastHit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out raycastHit))
        {
            Debug.Log(raycastHit.collider.name);
        }
    }

    #endregion
}
