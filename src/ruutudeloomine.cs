/*
 * Clones the scene object Ruut into a row of black squares, and a button pushes those right of
 * zero further right. Holding the left mouse on a black square turns it red and drops a Kera clone
 * above it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class ruutudeloomine : MonoBehaviour {

	List<GameObject> ruudud = new List<GameObject>();
	
	// Use this for initialization
	void Start () {
	  GameObject ruut = GameObject.Find("Ruut");
	  // i runs -5, -3, -1, 1, 3, giving five squares.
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
	   foreach( GameObject g in ruudud.Where(r => r.transform.position.x>0) )
	     g.transform.position+=Vector3.right;
	 }
	}
	
	// Update is called once per frame
	public RaycastHit tabamus = new RaycastHit();
	void Update () {
	  if(Input.GetKey(KeyCode.Mouse0))
	  {
		// Uks virtuaalne laser kaamerast lennutatakse viimastele tritsudele
		Ray laser = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(laser, out tabamus, 100)) {
		  // Only black squares react, so turning one red stops a held click from spawning a sphere
		  // every frame.
		  if (tabamus.collider.renderer.material.color==Color.black)
		  {
			tabamus.collider.renderer.material.color = Color.red;
			GameObject kera = GameObject.Find("Kera");
			GameObject uusKera = (GameObject)Instantiate(kera);
			uusKera.transform.position=new Vector3(
			    tabamus.collider.transform.position.x,1,0);
			
		  }
		}
	  }
	}
}
