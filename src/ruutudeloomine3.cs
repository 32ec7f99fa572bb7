/*
 * Downloads a text file of coordinates and puts a black clone of the scene object Ruut at each
 * point; Start is a coroutine so it can wait for the download.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ruutudeloomine3 : MonoBehaviour {

	List<GameObject> ruudud = new List<GameObject>();
	
	// Use this for initialization
    IEnumerator Start () {
      string url = "http://www.school.example/~teacher/kool/java/kursused/15/"+
       "netraamistik/naited/vork/kohad.txt";
      WWW www = new WWW(url);
      yield return www;
      if (www.error != null) {
        System.Console.WriteLine(www.error);
        yield break;
      }
	  string[] read = www.text.Split('\n');
	  GameObject ruut = GameObject.Find("Ruut");
      
	  foreach(string rida in read){
	    // Blank lines, such as the empty piece after a final newline, are skipped.
	    if (rida.Trim().Length == 0)
	      continue;
	    string[] m = rida.Split(' ');
		System.Console.WriteLine("x={0} y={1}, z={2}",m[0], m[1], m[2]);
		
	    GameObject uusRuut = (GameObject)Instantiate(ruut);
		// A line such as "2 0 -1" gives the position (2, 0, -1).
		uusRuut.transform.position=new Vector3(
		    int.Parse(m[0]), int.Parse(m[1]), int.Parse(m[2]));
		uusRuut.renderer.material.color = Color.black;
		ruudud.Add(uusRuut);
	  }	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
