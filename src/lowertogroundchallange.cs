/*
 * Shows a 20-second countdown on the slider while the bullettarget object is below height 118.
 * Whenever it climbs back, the countdown resets and the slider is hidden.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class lowertogroundchallange : MonoBehaviour
{
    #region Fields

    public GameObject theplane;

    public float endTime;

    public TextMesh textMesh;

    public Slider slider;

    #endregion

    #region Methods

    public void Start()
    {
        theplane = GameObject.FindWithTag("bullettarget");
        endTime = Time.time + 20;
        slider.gameObject.active = false;
    }

    public void Update()
    {
        if (theplane.gameObject.transform.position.y < 118)
        {
            slider.gameObject.active = true;
            // The cast truncates, so 19.7 seconds left shows as 19; once time runs out, the value
            // stays at 0.
            int secondsLeft = (int)(endTime - Time.time);
            if (secondsLeft < 0)
            {
                secondsLeft = 0;
            }

            slider.value = secondsLeft;
        }
        else
        {
            endTime = Time.time + 20;
            slider.value = 20;
            slider.gameObject.active = false;
        }
    }

    #endregion
}
