/*
 * Cycles through five terrain previews and their captions, showing one at a time, and locks or
 * unlocks a selection button based on the terrain shown and the saved score. next and previous
 * hide all five pairs, step currentplane with wrap-around between 0 and 4, show the new pair, then
 * apply the unlock rules. The chosen index goes into the static terrain field for other code to
 * read. Start must run first so that, of the five, only index 0 is visible.
 */
using UnityEngine;
using UnityEngine.UI;
public class TerrainNext : MonoBehaviour {
    public Button button;
    public int currentplane;
    public AudioSource nexter;
    public GameObject[] variousTerrains;
	public GameObject[] texts;
    /// <summary>
    /// Static, so the last shown index outlives this component and can be read without a reference
    /// to it.
    /// </summary>
    public static int terrain;
    public GameObject lockObject;
    public int p; 
	public virtual void Start()
	{
		currentplane=0;
		p=0;
		// The loops run p from 0 to 4, so variousTerrains and texts each need at least five
		// entries or indexing throws.
		for(;p<=4;p++)
		{variousTerrains[p].gameObject.SetActive(false);
			texts[p].gameObject.SetActive(false);
		}
		
		variousTerrains[currentplane].gameObject.SetActive(true);
		texts[currentplane].gameObject.SetActive(true);
		terrain=currentplane;
	}
	
	public virtual void next()
	{
		currentplane++;
		p=0;
		for(;p<=4;p++)
			{
				variousTerrains[p].gameObject.SetActive(false);
				nexter.Play();
        	texts[p].gameObject.SetActive(false);
			}  
        // Stepping past 4 wraps to 0: from 4, currentplane becomes 5 and is reset to 0.
        if (currentplane <= 4)
		{
			variousTerrains[currentplane].gameObject.SetActive(true);
         nexter.Play();
        texts[currentplane].gameObject.SetActive(true);
		}
		else
		{
			currentplane=0;
           variousTerrains[currentplane].gameObject.SetActive(true);
           texts[currentplane].gameObject.SetActive(true);
        }  
          
      // GetInt returns 0 for a key never saved, which leaves only Mekan unlocked. Thresholds are
      // strict: 400 keeps Leslie locked and 401 unlocks it. Each branch also checks the name, so a
      // score of 1500 on Nick fails 1500 > 1800 and falls to the lock branch, and any name outside
      // the five listed is locked.
      int score = PlayerPrefs.GetInt("keepscoredatascore");

                        Debug.Log(string.Empty + score);

                        //making the conditions
                        if (variousTerrains[currentplane].gameObject.name == "Mekan")
                        {
                            lockObject.gameObject.SetActive(false);
                            button.interactable = true;
                        }
                        else if (score > 400 && variousTerrains[currentplane].gameObject.name == "Leslie")
                        {
                            lockObject.gameObject.SetActive(false);
                            button.interactable = true;
                        }

                        else if (score > 1000 && variousTerrains[currentplane].gameObject.name == "Carren")
                        {
                            lockObject.gameObject.SetActive(false);
                            button.interactable = true;
                        }
                        else if (score > 1800 && variousTerrains[currentplane].gameObject.name == "Nick")
                        {
                            lockObject.gameObject.SetActive(false);
                            button.interactable = true;
                        }

                        else if (score > 2800 && variousTerrains[currentplane].gameObject.name == "Enk")
                        {
                            lockObject.gameObject.SetActive(false);
						button.interactable=true;
                        }

						else
						{
                        lockObject.gameObject.SetActive(true);
                        button.interactable=false;
						}
                          // Written after the lock state is set, even when the terrain stays
                          // locked.
                          terrain = currentplane;
	}
	
    public virtual void previous()
	{
		currentplane--;
		p=0;
        for (; p <= 4; p++)
		{
            variousTerrains[p].gameObject.SetActive(false);
        texts[p].gameObject.SetActive(false);}  
		// Stepping below 0 wraps to the last index: from 0, currentplane becomes -1 and is set to
		// 4.
		if(currentplane >= 0)
		{
		variousTerrains[currentplane].gameObject.SetActive(true);
         nexter.Play();
        texts[currentplane].gameObject.SetActive(true);
		}
		else
		{
			currentplane=4;
           variousTerrains[currentplane].gameObject.SetActive(true);
           nexter.Play();
		
        texts[currentplane].gameObject.SetActive(true);}
		
		    
                int score = PlayerPrefs.GetInt("keepscoredatascore");
                        Debug.Log(string.Empty + score);

                // Same unlock rules as in next, applied to the newly shown terrain.
                if (variousTerrains[currentplane].gameObject.name == "Mekan")
                        {
                            lockObject.gameObject.SetActive(false);
                            button.interactable = true;
                        }
                        else if (score > 400 && variousTerrains[currentplane].gameObject.name == "Leslie")
                        {
                            lockObject.gameObject.SetActive(false);
                            button.interactable = true;
                        }

                        else if (score > 1000 && variousTerrains[currentplane].gameObject.name == "Carren")
                        {
                            lockObject.gameObject.SetActive(false);
                            button.interactable = true;
                        }
                        else if (score > 1800 && variousTerrains[currentplane].gameObject.name == "Nick")
                        {
                            lockObject.gameObject.SetActive(false);
                            button.interactable = true;
                        }

                        else if (score > 2800 && variousTerrains[currentplane].gameObject.name == "Enk")
                        {
                            lockObject.gameObject.SetActive(false);
						button.interactable=true;
                        }

						else
                        {
                        lockObject.gameObject.SetActive(true);
                        button.interactable=false;
                        }
                          terrain = currentplane;
	}
	/// <summary>
	/// Hides all five terrains and captions without changing currentplane, terrain or the lock
	/// state.
	/// </summary>
	public virtual void terrainback()
	{
		p=0;
		for(;p<=4;p++)	{
			variousTerrains[p].gameObject.SetActive(false);
			texts[p].gameObject.SetActive(false);
		}
	}
	
}
