using System;
using UnityEngine;

[Serializable]
public class positionincircuit : MonoBehaviour
{
    [NonSerialized] public static int position;

    public GameObject[] points;
    public GameObject target;
    public int counter;
    public int reg;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        var a = gameObject.transform.position;
        var b = target.gameObject.transform.position;
        float distance = (a - b).magnitude;
    }

    /// <summary>
    /// counter advances before indexing, so target becomes the point after the one entered,
    /// starting at points[1]; past the last point counter goes back to 0. reg is 1 while inside a
    /// point trigger.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if (string.Equals(other.gameObject.tag, "points"))
        {
            if (counter < points.Length - 1)
            {                
                counter++;
                target = points[counter].gameObject;
                reg = 1;
            }
            else
            {
                counter = 0;
                reg = 1;
            }
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (string.Equals(other.gameObject.tag, "points")) reg = 0;
    }
}
