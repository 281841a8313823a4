using UnityEngine;

public class rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// 25 degrees per second around Y, not tied to frame rate.
		transform.Rotate(0f, 5f * (Time.deltaTime*5), 0f);
	}
}
