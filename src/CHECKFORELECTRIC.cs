/*
 * Half a second after start, keeps this object only if it is the one GameObject.Find returns for
 * "ELECTRIC"; any other copy running this script destroys itself.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class CHECKFORELECTRIC : MonoBehaviour {
	public bool audiobegin;
	public GameObject Othersound;
	public CHECKFORELECTRIC() {
	}
	public virtual IEnumerator Start () {
		
		yield return new WaitForSeconds(0.5f);
		        Othersound = GameObject.Find("ELECTRIC");
		        if (Othersound == gameObject)
		        {
		            if (!audiobegin)
		            {
		                audiobegin = true;
		            }
		        }
		        else
		        {
		            Destroy(gameObject); //if there is it should, destroy this0
		        }
	}
	public virtual void Main () {
	}
}
