using UnityEngine;

public class liikumine2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	float samm = 0.1f;
	public int liikumislaius = 10;
	void Update () {
	  // iga kaader liigutab objekti samm pikslit paremale
	  transform.Translate(Vector3.right*samm);
	  // Once past either bound the sign flips, so the object swings between -liikumislaius and
	  // +liikumislaius.
	  if (transform.position.x>liikumislaius)
	  {
	  	// Abs keeps the direction fixed while still outside the bound, avoiding jitter.
	  	samm = -System.Math.Abs(samm);
	  }
	  if (transform.position.x<-liikumislaius)
	  {
	  	samm = System.Math.Abs(samm);
	  }
	}
}
