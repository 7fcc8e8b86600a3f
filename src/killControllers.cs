/*
 * Calling killcontrollers destroys this object three seconds later, not at once.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class killControllers : MonoBehaviour
{
    #region Methods

    public void killcontrollers()
    {
        Destroy(gameObject, 3);
    }

    #endregion
}
