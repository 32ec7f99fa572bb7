using UnityEngine;

public class liikumine4 : MonoBehaviour {

	float nurk = 0;
	public float nurgasamm = 0.01f;
	public float horisontaalraadius = 10; // piki x-suunas
	public float vertikaalraadius = 7; // piki y-suunas
	/// <summary>
	/// Must be assigned in the inspector, otherwise Update fails on every frame.
	/// </summary>
	public GameObject juht; // objekt, mille teed objekt 4 jalgi mode
	
	// Update is called once per frame
	void Update () {
		// Centre is re-read each frame, so this object orbits juht as it moves.
		float x = juht.transform.position.x+
		  (float)(horisontaalraadius*
		  		System.Math.Cos(nurk));
      float y = juht.transform.position.y+
		  (float)(vertikaalraadius*
		  		System.Math.Sin(nurk));
      transform.position = new Vector3(x,y,0);
      nurk = nurk+nurgasamm;
	}
}
