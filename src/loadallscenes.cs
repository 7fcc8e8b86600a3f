/*
 * Keeps itself alive across scene loads and starts loading mainscene in the background at Start,
 * holding it back until thirdscene allows activation. secondscene does the same for the static
 * async operation.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class loadallscenes : MonoBehaviour
{
    #region Fields

    public static AsyncOperation async;

    public static AsyncOperation async2;

    public static AsyncOperation async3;

    #endregion

    #region Methods

    public void Start()
    {
        // Passing the component keeps its whole GameObject alive across loads.
        DontDestroyOnLoad(this);
        async2 = Application.LoadLevelAsync("mainscene");
        async2.allowSceneActivation = false;
    }

    public void secondscene()
    {
        async.allowSceneActivation = true;
    }

    public void thirdscene()
    {
        async2.allowSceneActivation = true;
    }

    #endregion
}
