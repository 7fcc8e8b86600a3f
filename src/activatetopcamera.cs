/*
 * Switches between a top-down camera view and the pause screen. Start hides the camera and its
 * control buttons. activatethecamera shows them and hides the pause menu items, and close reverses
 * both sets. Each switch also sets the terrain's heightmap pixel error, the allowed on-screen
 * error of terrain detail.
 */
using UnityEngine;

public class activatetopcamera : MonoBehaviour {
	public GameObject cameratop;
    public GameObject resume;
    public GameObject map;
    public GameObject menu;
    public GameObject sensitive;
    public GameObject volume;
    public GameObject image;
    public GameObject pauseimage;
	public GameObject score;
	public GameObject back;
	public Terrain Terrainm;
	public GameObject up;
	public GameObject down;
	public GameObject zoomin;
	public GameObject zoomout;	
	public GameObject left;
	public GameObject right;
	public GameObject cha; 
    
public virtual void Start () {
	cameratop.gameObject.SetActive(false);
	back.gameObject.SetActive(false);
	up.gameObject.SetActive(false);
	down.gameObject.SetActive(false);
	zoomin.gameObject.SetActive(false);
	zoomout.gameObject.SetActive(false);
	left.gameObject.SetActive(false);
	right.gameObject.SetActive(false);
}
	public virtual void activatethecamera()
	{ 
		
 // 1 is the lowest pixel error Unity accepts, giving the most detailed terrain while viewed from
 // above.
 Terrainm.heightmapPixelError=  1;

		cameratop.gameObject.SetActive(true);
		back.gameObject.SetActive(true);
		up.gameObject.SetActive(true);
		down.gameObject.SetActive(true);
		zoomin.gameObject.SetActive(true);
		zoomout.gameObject.SetActive(true);
		left.gameObject.SetActive(true);
		right.gameObject.SetActive(true);
		score.gameObject.SetActive(false);
		resume.gameObject.SetActive(false);
		map.gameObject.SetActive(false);
		menu.gameObject.SetActive(false);
		sensitive.gameObject.SetActive(false);
		volume.gameObject.SetActive(false);
		image.gameObject.SetActive(false);
		pauseimage.gameObject.SetActive(false);
		cha.gameObject.SetActive(false);
	}
	/// <summary>
	/// Every field must be assigned; an unassigned one throws partway and leaves the remaining
	/// objects in their previous state.
	/// </summary>
	public virtual void close()
	{
		// 200 is the highest allowed value, the coarsest terrain, set when leaving the top view.
		Terrainm.heightmapPixelError=  200;
		cameratop.gameObject.SetActive(false);
			back.gameObject.SetActive(false);
	up.gameObject.SetActive(false);
	down.gameObject.SetActive(false);
	zoomin.gameObject.SetActive(false);
	zoomout.gameObject.SetActive(false);
	left.gameObject.SetActive(false);
	right.gameObject.SetActive(false);
		score.gameObject.SetActive(true);
		resume.gameObject.SetActive(true);
		map.gameObject.SetActive(true);
		menu.gameObject.SetActive(true);
		sensitive.gameObject.SetActive(true);
		volume.gameObject.SetActive(true);
		image.gameObject.SetActive(true);
		pauseimage.gameObject.SetActive(true);
		cha.gameObject.SetActive(true); 
	
}
}
