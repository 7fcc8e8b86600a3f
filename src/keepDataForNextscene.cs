/*
 * Records which of five menu items is active in the static passer, then loads the terrainpicker
 * scene. beforehit is the entry point: it shows loader, plays the click sound and then runs the
 * check. Because passer is static, it can still be read after the scene changes.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class keepDataForNextscene : MonoBehaviour
{
    #region Fields

    public AsyncOperation async1;

    public static AsyncOperation async;

    public GameObject one;

    public GameObject two;

    public GameObject three;

    public GameObject four;

    public GameObject five;

    public static object passer;

    public AudioSource clicked;

    public GameObject loader;

    #endregion

    #region Methods

    public void Start()
    {
    }

    public void RecordClickedItem()
    {

        // Items are checked in order from one to five, so the first active one wins. If none is
        // active, passer keeps its old value and no scene loads.
        if (one.gameObject.active)
        {
            passer = one.gameObject.name;
            LoadTerrainPicker();
        }
        else if (two.gameObject.active)
        {
            passer = two.gameObject.name;
            LoadTerrainPicker();
        }
        else if (three.gameObject.active)
        {
            passer = three.gameObject.name;
            LoadTerrainPicker();
        }
        else if (four.gameObject.active)
        {
            passer = four.gameObject.name;
            LoadTerrainPicker();
        }
        else if (five.gameObject.active)
        {
            passer = five.gameObject.name;
            LoadTerrainPicker();
        }

    }

    public void LoadTerrainPicker()
    {
        Application.LoadLevel("terrainpicker");
    }

    public void beforehit()
    {
        loader.gameObject.active = true;
        clicked.Play();
        RecordClickedItem();
    }

    #endregion
}
