/*
 * Every frame, spawns a copy of thebody at a random point within 15 units of this object, names it
 * "body" plus a running number, and destroys it after 5 seconds.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class producepoints : MonoBehaviour
{
    public GameObject thebody;
    public int number;

    public virtual void Start(){}

    public virtual void Update()
    {
        callspawn();
    }

    public virtual void callspawn()
    {
        var go = Instantiate(thebody, transform.position + UnityEngine.Random.insideUnitSphere * 15f,
            Quaternion.identity);
        go.gameObject.name = RuntimeServices.op_Addition("body", number);
        Destroy(go, 5);
        // Incremented after naming, so one instance names its copies body0, body1 and so on.
        number++;
    }
}
