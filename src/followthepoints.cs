/*
 * Steers its object along a chain of objects named body followed by a number, starting from the
 * number set in the Inspector. Start waits one second, then looks up the first target. Update
 * turns toward the target and pushes the object ten units forward each frame. Touching the current
 * body's trigger moves the target on to the next body, if one exists.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class followthepoints : MonoBehaviour
{
    #region Fields

    public GameObject target;

    public int number;

    public int rotationDamping;

    #endregion

    #region Constructors

    public followthepoints()
    {
        rotationDamping = 100;
    }

    #endregion

    #region Methods

    public IEnumerator Start()
    {
        yield return new WaitForSeconds(1);
        target = GameObject.Find(RuntimeServices.op_Addition("body", number));
    }

    public void Update()
    {
        Quaternion lookRotation = Quaternion.LookRotation(target.transform.position - transform.position);
        // With the default damping of 100 the factor is clamped to 1, so the object faces the
        // target at once.
        transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, rotationDamping);
        gameObject.transform.Translate(0, 0, 10);
    }

    public void OnTriggerEnter(Collider other)
    {
        Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition("We are at", "body"), number));
        // Triggers from anything other than the current body are ignored.
        if (other.gameObject.name != RuntimeServices.op_Addition("body", number))
        {
            return;
        }

        // Hitting body3 raises number to 4 and aims at body4; with no body4 yet it keeps body3.
        if (!GameObject.Find(RuntimeServices.op_Addition("body", number + 1))) return;
        number = number + 1;
        target = GameObject.Find(RuntimeServices.op_Addition("body", number));
        Quaternion lookRotation = Quaternion.LookRotation(target.transform.position - transform.position);
        // Update's full-strength slerp on the next frame overrides this partial turn.
        transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * rotationDamping);
    }

    #endregion
}
