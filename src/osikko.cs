/*
 * Copies a held button into the static osiko flag: PushDown and PushUp set push, and each frame
 * stores it as 1 or 0.
 */
using UnityEngine;

public class osikko : MonoBehaviour {
	// Use this for initialization
	public static bool push;
	public static int osiko = 0;

	public void PushDown(){
		push = true;
	}
	public void PushUp(){
		push = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (push) {
			osiko = 1;
		}else {
			osiko = 0;
		}
	}
}
