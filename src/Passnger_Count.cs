using UnityEngine;

public class Passnger_Count : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Counts a passenger and removes this pickup on its first trigger contact; Destroy takes
	/// effect at the end of the frame, so the count still goes up.
	/// </summary>
	void OnTriggerEnter(){
		Destroy (this.gameObject);
		pass_count = pass_count + 1;
	}
	/// <summary>
	/// Static, so the count carries across scenes until something resets it.
	/// </summary>
	public static float pass_count = 0;
}
