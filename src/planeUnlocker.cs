/*
 * Shows the saved total score and marks unlock labels as "unlocked" in green once that total
 * passes fixed thresholds. Start reads the score from PlayerPrefs only once. Update repaints from
 * that cached value every frame, so a save made later in the same scene does not change what is
 * shown.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class planeUnlocker : MonoBehaviour
{
    public Text score;
    public Text F15Text;
    public Text F16Text;
    public Text hawk;
    public Text OspreyText;
    public Text killer;
    public Text mekan;
    public Text leslie;
    public Text carren;
    public Text nicksky;
    public Text EnkText;
    public int fetched;

    public virtual void Start()
    {
        // GetInt returns 0 for a missing key, so a first run shows 0 and only the two default
        // labels below.
        fetched = PlayerPrefs.GetInt("keepscoredatascore");
        // F15Text and mekan always show as unlocked. Only their color is set; their text is left
        // as it was.
        F15Text.color = Color.green;
        mekan.color = Color.green;
    }

    public virtual void Update()
    {
        score.text = RuntimeServices.op_Addition(string.Empty, fetched.ToString());
        // Each check is separate and strictly greater-than. Exactly 700 does not unlock F16Text. A
        // total of 1600 unlocks F16Text, hawk, leslie and carren, but not nicksky.
        if (fetched > 700)
        {
            F16Text.text = "unlocked";
            F16Text.color = Color.green;
        }

        if (fetched > 1500)
        {
            hawk.text = "unlocked";
            hawk.color = Color.green;
        }

        if (fetched > 2500)
        {
            OspreyText.text = "unlocked";
            OspreyText.color = Color.green;
        }

        if (fetched > 3000)
        {
            killer.text = "unlocked";
            killer.color = Color.green;
        }

        if (fetched > 400)
        {
            leslie.text = "unlocked";
            leslie.color = Color.green;
        }

        if (fetched > 1000)
        {
            carren.text = "unlocked";
            carren.color = Color.green;
        }

        if (fetched > 1800)
        {
            nicksky.text = "unlocked";
            nicksky.color = Color.green;
        }

        // An early return in place of an if-block: EnkText unlocks above 2800.
        if (fetched <= 2800) return;
        EnkText.text = "unlocked";
        EnkText.color = Color.green;
    }
}
