using UnityEngine;

/// <summary>
/// Moves up a fixed 0.1 units every frame, so speed depends on frame rate.
/// </summary>
public class liikumine1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	  // iga kaader liigutab keksi 0.1 pikslit yles
	  transform.Translate(Vector3.up*0.1f);
	
	}
}
