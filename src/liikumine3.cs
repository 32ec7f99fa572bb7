using UnityEngine;

public class liikumine3 : MonoBehaviour {

	float nurk = 0;
	public float nurgasamm = 0.01f;
	public float horisontaalraadius = 10; // piki x-suunas
	public float vertikaalraadius = 7; // piki y-suunas
	public float keskx; // keskpunkt, ymber mille liikumine toimub
	public float kesky; // keskpunkt, ymber mille liikumine toimub
	
	// Update is called once per frame
	void Update () {
		// Ellipse around (keskx, kesky); with equal radii it becomes a circle.
		float x = keskx+
		  (float)(horisontaalraadius*
		  		System.Math.Cos(nurk));
      float y = kesky+
		  (float)(vertikaalraadius*
		  		System.Math.Sin(nurk));
      transform.position = new Vector3(x,y,0);
      // Angle is in radians and grows without limit; one lap takes about 628 frames at 0.01.
      nurk = nurk+nurgasamm;
	}
}
