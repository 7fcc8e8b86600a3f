/*
 * Runs the hit or game-over sequence as a coroutine. While the slider still has value, a hit plays
 * the slowdown sound, takes 5 off the slider and switches the object's scale between two sizes in
 * 1.5-second steps. Once the slider is at zero or below, time slows in four steps to a stop. The
 * explosion then plays, boom spawns at the object named plane, and the game-over UI appears.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class lifecontroller : MonoBehaviour
{
    #region Fields

    public Slider mySlider;

    public Text texter;

    public GameObject theimage;

    public GameObject mainmenu;

    public GameObject restart;

    public GameObject over;

    public GameObject tryagain;

    public GameObject boom;

    public AudioSource explosion;

    public int regulate;

    public AudioSource slowdown;

    #endregion

    #region Methods

    public IEnumerator killer()
    {
        // The check comes before the subtraction, so a slider at 5 drops to 0 and the next call
        // takes the game-over branch.
        if (mySlider.value > 0)
        {
            slowdown.Play();
            gameObject.transform.localScale = new Vector3(6, 1, 0);
            mySlider.value = mySlider.value - 5;
            yield return new WaitForSeconds(1.5f);
            gameObject.transform.localScale = new Vector3(4.194444f, 0.7692f, 0);
            yield return new WaitForSeconds(1.5f);
            gameObject.transform.localScale = new Vector3(6, 1, 0);
            yield return new WaitForSeconds(1.5f);
            gameObject.transform.localScale = new Vector3(4.194444f, 0.7692f, 0);
        }
        else
        {
            yield return new WaitForSeconds(0.5f);
            Time.timeScale = 0.8f;
            // WaitForSeconds counts scaled time, so the waits stretch as timeScale falls: a 0.5 s
            // wait at 0.8 takes about 0.625 real seconds.
            yield return new WaitForSeconds(0.5f);
            Time.timeScale = 0.5f;
            yield return new WaitForSeconds(0.5f);
            Time.timeScale = 0.3f;
            yield return new WaitForSeconds(0.5f);
            Time.timeScale = 0f;
            // No wait follows the stop, so the steps below still run with time frozen.
            explosion.Play();
            GameObject theplane = GameObject.Find("plane");
            Instantiate(boom, theplane.gameObject.transform.position, theplane.gameObject.transform.rotation);
            texter.gameObject.active = true;
            theimage.gameObject.active = true;
            mainmenu.gameObject.active = true;
            tryagain.gameObject.active = true;
            restart.gameObject.active = true;
            over.gameObject.active = true;
        }
    }

    #endregion
}
