/*
 * Loads the menu scene in the background at start and holds it back until GoBack2 allows it to
 * activate.
 */
using System;


[Serializable]
public class GOback : UnityEngine.MonoBehaviour
{
	public UnityEngine.AsyncOperation async;

	public void Start()
	{
		async = UnityEngine.Application.LoadLevelAsync("menu");
		async.allowSceneActivation = false;
	}

	public void GoBack2()
	{ async.allowSceneActivation = true; }

	public void Main()
	{
	}

	public GOback()
	{
	}
}
