/*
 * Links a spawned killer clone to the spawner tagged for it. Once the clone rises above 250 in y,
 * it asks that spawner to spawn again and removes itself. Start maps the exact clone names
 * killer31 to killer36 onto the tags pathfinder through pathfinder5.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class limitheight : MonoBehaviour
{
    #region Fields

    public GameObject prefab;

    #endregion

    #region Methods

    public void Start()
    {
        if (gameObject.name == "killer31(Clone)")
        {
            prefab = GameObject.FindWithTag("pathfinder");
        }
        else if (gameObject.name == "killer32(Clone)")
        {
            prefab = GameObject.FindWithTag("pathfinder1");
        }
        else if (gameObject.name == "killer33(Clone)")
        {
            prefab = GameObject.FindWithTag("pathfinder2");
        }
        else if (gameObject.name == "killer34(Clone)")
        {
            prefab = GameObject.FindWithTag("pathfinder3");
        }
        else if (gameObject.name == "killer35(Clone)")
        {
            prefab = GameObject.FindWithTag("pathfinder4");
        }
        else
        {
            // Any other name leaves prefab as it was set in the Inspector.
            if (gameObject.name != "killer36(Clone)")
            {
                return;
            }

            prefab = GameObject.FindWithTag("pathfinder5");
        }
    }

    public void Update()
    {
        // Only above 250 in y does the spawner get spawn and this object go; at exactly 250
        // nothing happens.
        if (gameObject.transform.position.y <= 250)
        {
            return;
        }

        // SendMessage calls each method named spawn on that object's components, and by default
        // logs an error if there is none.
        prefab.SendMessage("spawn");
        Destroy(gameObject);
    }

    #endregion
}
