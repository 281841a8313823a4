/*
 * Once at start, turns to face the model matching Level_Manager.taxicheck 1 to 4; other values
 * leave the rotation unchanged.
 */
using UnityEngine;

public class models_target_bus : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (Level_Manager.taxicheck == 1) {
			transform.LookAt (ferrari);
		}else if (Level_Manager.taxicheck == 2) {
			transform.LookAt (hammar);
		}else if (Level_Manager.taxicheck == 3) {
			transform.LookAt (car1);
		}else if (Level_Manager.taxicheck == 4) {
			transform.LookAt (car2);
		}

	}
	public Transform ferrari, hammar, car1, car2;
}
