/*
 * Hides six UI objects on start and shows them again through bringthem(), but only while the
 * loaded scene is named "mainscene". In any other scene both methods do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class pauser2 : MonoBehaviour
{
    public GameObject resume;
    public GameObject mainmenu;
    public GameObject settings;
    public GameObject image;
    public GameObject slider;
    public GameObject cha;

    public virtual void Start()
    {
        // The name check is exact and case-sensitive, so in other scenes the six objects keep
        // whatever state the scene gave them.
        if (string.Equals(Application.loadedLevelName, "mainscene"))
        {
            resume.gameObject.active = false;
            mainmenu.gameObject.active = false;
            settings.gameObject.active = false;
            image.gameObject.active = false;
            slider.gameObject.active = false;
            cha.gameObject.active = false;
        }
    }

    /// <summary>
    /// The reverse of Start(). The class has no method that hides the objects again.
    /// </summary>
    public virtual void bringthem()
    {
        if (string.Equals(Application.loadedLevelName, "mainscene"))
        {
            resume.gameObject.active = true;
            mainmenu.gameObject.active = true;
            settings.gameObject.active = true;
            image.gameObject.active = true;
            slider.gameObject.active = true;
            cha.gameObject.active = true;
        }
    }
}
