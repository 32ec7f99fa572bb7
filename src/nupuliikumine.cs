using UnityEngine;

public class nupuliikumine : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnGUI()
	{
	 // Left and right buttons each move one unit per click.
	 if(GUI.Button(new Rect(10,10,80,20),"Vajuta"))
	   {transform.Translate(Vector3.left);}
	
	 if(GUI.Button(new Rect(210,10,80,20),"Uus"))
	   {Instantiate(this, 
	   new Vector3(transform.position.x,3,0),
					  Quaternion.identity); }
	 if(GUI.Button(new Rect(310,10,80,20),"Vajuta"))
	   {transform.Translate(Vector3.right);}
	}
}
