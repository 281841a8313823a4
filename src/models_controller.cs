/*
 * Every frame, turns this object to face the Transform matching Level_Manager.levelcheck, the
 * level number stored by the menu's Level methods.
 */
using UnityEngine;

public class models_controller : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Values 1 to 10 map to s1 to s10; any other value leaves the rotation as it is.
		if (Level_Manager.levelcheck == 1) {
			transform.LookAt (s1);
		} else if (Level_Manager.levelcheck == 2) {
			transform.LookAt (s2);
		}else if (Level_Manager.levelcheck == 3) {
			transform.LookAt (s3);
		}else if (Level_Manager.levelcheck == 4) {
			transform.LookAt (s4);
		}else if (Level_Manager.levelcheck == 5) {
			transform.LookAt (s5);
		}else if (Level_Manager.levelcheck == 6) {
			transform.LookAt (s6);
		}else if (Level_Manager.levelcheck == 7) {
			transform.LookAt (s7);
		}else if (Level_Manager.levelcheck == 8) {
			transform.LookAt (s8);
		}else if (Level_Manager.levelcheck == 9) {
			transform.LookAt (s9);
		}else if (Level_Manager.levelcheck == 10) {
			transform.LookAt (s10);
		}

	}
	public Transform s1,s2,s3,s4,s5,s6,s7,s8,s9,s10;
}
