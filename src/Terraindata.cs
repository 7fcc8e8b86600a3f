/*
 * Defines a component whose Start and Update hooks are empty, so attaching it changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;
public class Terraindata : MonoBehaviour {
 
 
 
 	public virtual void Start () {
 		}
 	
 	
 	 public virtual void Update () {
 	
 }
}
