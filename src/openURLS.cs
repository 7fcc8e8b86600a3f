/*
 * Opens one of two fixed external web pages through Application.OpenURL, one method per page.
 */
using System;
using UnityEngine;

[Serializable]
public class openURLS : MonoBehaviour
{
    public virtual void soundcloud()
    {
        Application.OpenURL("https://soundcloud.com/sample-artist");
    }

    public virtual void youtube()
    {
        Application.OpenURL("https://www.youtube.com/results?search_query=sample-artist");
    }
}
