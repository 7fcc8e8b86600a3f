/*
 * Counts a position number down toward 1 and, once there, runs a finish sequence. The finish slows
 * time to a stop, adds the race points to the saved total and picks at most one unlock message,
 * then tells the timer object to end the game. Start takes the starting count and step interval
 * from the scene name. Each call to changed() is one step. After every run of killerNumber plain
 * steps, the next step sends kill messages to the enemy controller and SphereCon, then lowers
 * posInt or finishes. Scores reach timer through static fields, which Update copies every frame.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class positionchanger : MonoBehaviour
{
    public Text pos;

    /// <summary>
    /// Static, so the value outlives scene loads and is shared by all instances.
    /// </summary>
    [NonSerialized] public static int newscore;

    /// <summary>
    /// Points of the last finished race, copied to timer.scorecome.
    /// </summary>
    [NonSerialized] public static int oldscore;

    /// <summary>
    /// Remaining count shown on screen; Start overwrites this initializer in every scene.
    /// </summary>
    public int posInt = 10;
    /// <summary>
    /// Steps since the last countdown; reset to 0 whenever posInt drops.
    /// </summary>
    public int position;
    public int replacer;
    /// <summary>
    /// Plain steps between countdowns; the call made once position equals this is the one that
    /// acts.
    /// </summary>
    public int killerNumber;
    public GameObject one;
    public GameObject two;
    public GameObject three;

    public virtual void Update()
    {
        timer.scorecome = oldscore;
        timer.totalscorecome = newscore;
    }

    public virtual void Start()
    {
        if (string.Equals(Application.loadedLevelName, "MekanTurf"))
        {
            posInt = 10;
            killerNumber = 4;
        }
        else if (string.Equals(Application.loadedLevelName, "LeslieCurve"))
        {
            posInt = 15;
            killerNumber = 6;
        }
        else if (string.Equals(Application.loadedLevelName, "CarrenTurf"))
        {
            posInt = 20;
            killerNumber = 8;
        }
        else if (string.Equals(Application.loadedLevelName, "NickSky"))
        {
            posInt = 25;
            killerNumber = 10;
        }
        else
        {
            posInt = 30;
            killerNumber = 12;
        }

        // The runtime concatenation converts the int, so in MekanTurf the label starts as "0 /10".
        pos.text = RuntimeServices.op_Addition("0 /", posInt);
        // Kept as the fixed denominator of the label while posInt counts down.
        replacer = posInt;
    }

    /// <summary>
    /// For MekanTurf (posInt 10, killerNumber 4), four calls raise position to 4 and the fifth
    /// drops posInt to 9. posInt reaches 1 after 45 calls, and the 50th call runs the finish:
    /// posInt × (killerNumber + 1) calls in all.
    /// </summary>
    public virtual IEnumerator changed()
    {
        if (position == killerNumber)
        {
            if (posInt <= 1)
            {
                // The controller is looked up under its plain name and under the name Unity gives
                // an instantiated copy; the plain name wins when both exist. SphereCon must exist
                // in either case.
                GameObject enemycontroller = GameObject.Find("enemycontroller");
                GameObject enemycontroller2 = GameObject.Find("enemycontroller(Clone)");
                GameObject spherecon = GameObject.Find("SphereCon");
                if (enemycontroller)
                {
                    enemycontroller.SendMessage("killcontrollers");
                    spherecon.SendMessage("killer");
                }
                else
                {
                    enemycontroller2.SendMessage("killcontrollers");
                    spherecon.SendMessage("killer");
                }

                yield return new WaitForSeconds(2f);
                Time.timeScale = 1;
                // WaitForSeconds counts scaled time, so each 0.5 s step gets longer in real time
                // as the scale falls: 0.625 s at 0.8, 1 s at 0.5 and about 1.67 s at 0.3.
                yield return new WaitForSeconds(0.5f);
                Time.timeScale = 0.8f;
                yield return new WaitForSeconds(0.5f);
                Time.timeScale = 0.5f;
                yield return new WaitForSeconds(0.5f);
                Time.timeScale = 0.3f;
                yield return new WaitForSeconds(0.5f);
                // Time is fully stopped before the score is written and endgame is sent.
                Time.timeScale = 0;
                GameObject sendto = GameObject.Find("timer");
                // A stored 0 counts as no save. The race points become the first total, and both
                // oldscore and newscore show them.
                if (PlayerPrefs.GetInt("keepscoredatascore") != 0)
                {
                    // A saved total of 600 with changepoints.sender 150 gives oldscore 150 and
                    // newscore 750, and 750 is saved.
                    oldscore = changepoints.sender;
                    newscore = PlayerPrefs.GetInt("keepscoredatascore");
                    newscore += changepoints.sender;
                    PlayerPrefs.SetInt("keepscoredatascore", newscore);
                    PlayerPrefs.Save();
                    Debug.Log(RuntimeServices.op_Addition(string.Empty, PlayerPrefs.GetInt("keepscoredatascore")));
                }
                else
                {
                    oldscore = newscore = changepoints.sender;
                    PlayerPrefs.SetInt("keepscoredatascore", changepoints.sender);
                    PlayerPrefs.Save();
                    Debug.Log("Saved data");
                    Debug.Log(RuntimeServices.op_Addition(string.Empty, PlayerPrefs.GetInt("keepscoredatascore")));
                }

                int highestscore = PlayerPrefs.GetInt("keepscoredatascore");
                // A missing key reads as 0 and is then written as 0, so the key exists afterwards;
                // fade below is 0 either way until a stage is reached.
                if (PlayerPrefs.GetInt("unlocker") != 0)
                {
                }
                else
                {
                    PlayerPrefs.SetInt("unlocker", 0);
                    PlayerPrefs.Save();
                }

                int fade = PlayerPrefs.GetInt("unlocker");
                // Stages step by 2 from 0 to 16, and each branch needs fade to equal its own
                // stage, so a finish advances at most one stage, in this fixed order. A first
                // finish at 3200 points reports only the F16; the next finish, now at stage 2,
                // reports the Black Hawk. The 400 check is reached only after stage 8.
                if (highestscore > 700 && RuntimeServices.EqualityOperator(fade, 0))
                {
                    timer.rewardcome = "You have unlocked the f16 fighter Jet";
                    PlayerPrefs.SetInt("unlocker", 2);
                    PlayerPrefs.Save();
                }
                else if (highestscore > 1500 && RuntimeServices.EqualityOperator(fade, 2))
                {
                    timer.rewardcome = "You have unlocked the Mighty Black Hawk";
                    PlayerPrefs.SetInt("unlocker", 4);
                    PlayerPrefs.Save();
                }
                else if (highestscore > 2500 && RuntimeServices.EqualityOperator(fade, 4))
                {
                    timer.rewardcome = "You have unlocked the Osprey";
                    PlayerPrefs.SetInt("unlocker", 6);
                    PlayerPrefs.Save();
                }
                else if (highestscore > 3000 && RuntimeServices.EqualityOperator(fade, 6))
                {
                    timer.rewardcome = "You have unlocked the Ultimate Warship 001";
                    PlayerPrefs.SetInt("unlocker", 8);
                    PlayerPrefs.Save();
                }
                else if (highestscore > 400 && RuntimeServices.EqualityOperator(fade, 8))
                {
                    timer.rewardcome = "You have unlocked the Leslie Curve";
                    PlayerPrefs.SetInt("unlocker", 10);
                    PlayerPrefs.Save();
                }
                else if (highestscore > 1000 && RuntimeServices.EqualityOperator(fade, 10))
                {
                    timer.rewardcome = "You have unlocked the Carren Turf";
                    PlayerPrefs.SetInt("unlocker", 12);
                    PlayerPrefs.Save();
                }
                else if (highestscore > 1800 && RuntimeServices.EqualityOperator(fade, 12))
                {
                    timer.rewardcome = "You have unlocked the NickSky";
                    PlayerPrefs.SetInt("unlocker", 14);
                    PlayerPrefs.Save();
                }
                else if (highestscore > 2800 && RuntimeServices.EqualityOperator(fade, 14))
                {
                    timer.rewardcome = "You have unlocked the ENK Circuit";
                    PlayerPrefs.SetInt("unlocker", 16);
                    PlayerPrefs.Save();
                }
                else
                {
                    // Used whenever no stage advances, including every finish after stage 16.
                    timer.rewardcome = "Pos: 1...Congrats!";
                }

                sendto.SendMessage("endgame");
                yield return new WaitForSeconds(1);
                // The static scores are written again after endgame, on top of Update's per-frame
                // copy.
                timer.scorecome = oldscore;
                timer.totalscorecome = newscore;
            }
            else
            {
                GameObject enemycontroller = GameObject.Find("enemycontroller");
                GameObject enemycontroller2 = GameObject.Find("enemycontroller(Clone)");
                GameObject spherecon = GameObject.Find("SphereCon");
                if (enemycontroller)
                {
                    enemycontroller.SendMessage("killcontrollers");
                    spherecon.SendMessage("killer");
                }
                else
                {
                    enemycontroller2.SendMessage("killcontrollers");
                    spherecon.SendMessage("killer");
                }

                // The label becomes posInt over the starting count, e.g. "9/10" after the first
                // drop in MekanTurf. Resetting position means the next drop needs killerNumber + 1
                // more calls.
                posInt--;
                pos.text = RuntimeServices.op_Addition(
                    RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, posInt.ToString("F0")), "/"),
                    replacer);
                position = 0;
            }
        }
        else
        {
            // A plain step only advances the counter.
            position++;
        }
    }
}
