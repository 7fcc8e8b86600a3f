using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class funnyscript : MonoBehaviour
{
    #region Methods

    public void Start()
    {
        return;
    }

    public void Update()
    {
        return;
    }

    #endregion
}
