using UnityEngine;

public class liikumine5 : MonoBehaviour {
  public float samm = 0.05f;
  public float zmin = -15, zmax=-5;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	  transform.Translate(Vector3.forward*samm);
   	  // Bounces along z between zmin and zmax; zmin must be below zmax.
   	  if (transform.position.z>zmax)
	  {
	  	samm = -System.Math.Abs(samm);
	  }
	  if (transform.position.z<zmin)
	  {
	  	samm = System.Math.Abs(samm);
	  }
	
	}
}
