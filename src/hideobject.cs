/*
 * Turns the total object off with hide and on again with show, through its active flag.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class hideobject : MonoBehaviour
{
    #region Fields

    public GameObject total;

    #endregion

    #region Methods

    public void hide()
    {
        total.gameObject.active = false;
    }

    public void show()
    {
        total.gameObject.active = true;
    }

    #endregion
}
