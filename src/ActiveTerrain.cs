using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using Boo.Lang.Runtime;
[System.Serializable]
public class ActiveTerrain : MonoBehaviour {
	public GameObject loading;
	public GameObject one;
	public GameObject two;
	public GameObject three;
	public GameObject four;
	public GameObject five;
	public AsyncOperation backer;
	public AudioSource clicked;
	[System.NonSerialized]
	public static System.Object terrainer;
	public ActiveTerrain() {
	}
	public virtual void Start() {
		loading.gameObject.active=false;
	}
	/// <summary>
	/// Picks the first active map panel, checked in order one to five; if none is active, nothing
	/// loads.
	/// </summary>
	public virtual void hit() {
		if (( one.gameObject.active ))
		{
			// The panel's object name becomes the map key that load() compares.
			terrainer = one.gameObject.name ;
			load();
		}
		else if (( two.gameObject.active ))
		{
			terrainer = two.gameObject.name ;
			load();
		}
		else if (( three.gameObject.active ))
		{
			terrainer = three.gameObject.name ;
			load();
		}
		else if (( four.gameObject.active ))
		{
			terrainer = four.gameObject.name ;
			load();
		}
		else if (( five.gameObject.active ))
		{
			terrainer = five.gameObject.name ;
			load();
		}
	}
	/// <summary>
	/// Any key other than the four listed falls through to the last scene, Enk's.
	/// </summary>
	public virtual void load() {
		if (RuntimeServices.EqualityOperator(terrainer, "Mekan")) {
			SceneManager.LoadScene("MekanTurf" );
		}
		else if (RuntimeServices.EqualityOperator(terrainer, "Leslie")) {
			SceneManager.LoadScene("LeslieCurve" );
		}
		else if (RuntimeServices.EqualityOperator(terrainer, "Carren")) {
			SceneManager.LoadScene("CarrenTurf" );
		}
		else if (RuntimeServices.EqualityOperator(terrainer, "Nick")) {
			SceneManager.LoadScene("NickSky" );
		}
		else {
			SceneManager.LoadScene("Enk-Circuit" );
		}
	}
	public virtual void loader() {
		Debug.Log("Loaded" );
	}
	public virtual void choosingplane() {
		// All Scene pannels defaults to inactive just because it is a scene change only.
		// This trick is helpful for when loads are too slow and there is need to "Show something"
		// This script is for Loading without a problem on a slow device.It is triggered on On_click event
		
		backer = SceneManager.LoadSceneAsync("choosingplane");
		// The scene activates as soon as loading finishes; setting this false would hold it back.
		backer.allowSceneActivation=true;
	}
	public virtual void beforeback() {
		loading.gameObject.SetActive(true);
		clicked.Play();
		choosingplane();
	}
	/// <summary>
	/// The loading panel and click sound come first, so they are set up before the scene change
	/// starts.
	/// </summary>
	public virtual void beforehit() {
		loading.gameObject.SetActive(true);
		clicked.Play();
		hit();
	}
	public virtual void Main () {
	}
}
