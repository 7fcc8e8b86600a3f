/*
 * When a bomb-tagged collider enters the trigger, spawns the bomb prefab at this object's position
 * and rotation. It then removes this object at once and wholehouse two seconds later.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class houseexplode : MonoBehaviour
{
    #region Fields

    public GameObject bomb;

    public Transform parenter;

    public GameObject wholehouse;

    #endregion

    #region Methods

    public void Start()
    {
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag != "bomb")
        {
            return;
        }

        Instantiate(bomb, transform.position, transform.rotation);
        Destroy(gameObject);
        Destroy(wholehouse, 2);
    }

    #endregion
}
