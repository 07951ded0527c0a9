/*
 * Drives one spawned balloon: it destroys itself after 16 seconds or as soon as Barunn.barunn
 * returns to 0, and with baruopuBPP set it calls barubo after 2.5 seconds.
 */
using UnityEngine;

public class BarunnKo : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("DestroyWin",16f);
		if (PlayerPrefs.GetInt ("baruopuBPP", 0) == 1) {
			Invoke ("barubo", 2.5f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Barunn.barunn == 0) {
			DestroyWin ();
		}
	}
	public void barubo(){
		logowait.AllWait = 1;
		se.toto [28] = 1;
		// Shortens limi one notch and saves it, then state 3 makes Barunn's next Update request
		// the ad, while AllWait stops the countdown.
		if (Barunn.limi == 180)Barunn.limi = 180;
		else if (Barunn.limi == 240)Barunn.limi = 180;
		else if (Barunn.limi == 300)Barunn.limi = 240;
		else if (Barunn.limi == 420)Barunn.limi = 300;
		else if (Barunn.limi == 600)Barunn.limi = 300;
		PlayerPrefs.SetInt ("limiPP", Barunn.limi);
		Barunn.barunn = 3;
		GameObject res = (GameObject)Resources.Load ("Prefabs/skillAttack");
		res.transform.position = this.gameObject.transform.position;
		GameObject gobj = Instantiate (res, res.transform.position, Quaternion.identity); ;
		DestroyWin ();
	}
	void DestroyWin(){
		Destroy (this.gameObject);
	}
	void bounasu(){
		
	}
}
