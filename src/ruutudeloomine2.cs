/*
 * Builds the same row of five black Ruut clones at x = -5, -3, -1, 1, 3, and each press of Vajuta
 * moves those with x above zero one unit right.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class ruutudeloomine2 : MonoBehaviour {

	List<GameObject> ruudud = new List<GameObject>();
	
	// Use this for initialization
	void Start () {
	  GameObject ruut = GameObject.Find("Ruut");
	  for(int i =-5;i<5;i=i+2){
	    GameObject uusRuut = (GameObject)Instantiate(ruut);
		uusRuut.transform.position=new Vector3(i,0,0);
		uusRuut.renderer.material.color = Color.black;
		ruudud.Add(uusRuut);
	  }	
	}
	void OnGUI()
	{
	 if(GUI.Button(new Rect(310,10,80,20),"Vajuta"))
	 {
	   foreach( GameObject g in ruudud.Where(r => r.transform.position.x>0))
	     g.transform.position+=Vector3.right;
	 }
	}
}
