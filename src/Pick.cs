using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pick : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// A new coroutine starts every frame, and each one moves the object a single step after a
		// 2-second wait. The result is steady forward motion at about 1.5 units per second that
		// begins 2 seconds in.
		StartCoroutine (walk ());
	}
	IEnumerator walk(){
		yield return new WaitForSeconds (2);
		transform.position += transform.forward * Time.deltaTime * 1.5f;
	}
}
