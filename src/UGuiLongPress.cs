/*
 * Holding the press for 0.5 s calls buttonkyara on the same object's kyaraitirann once and raises
 * NagaKara, which PushUp clears 0.1 s after release.
 */
using UnityEngine;

public class UGuiLongPress : MonoBehaviour {
	public static int NagaKara;
	private bool osi;
	private float osijikann;

	public void PushDown () {
		NagaKara = 0;
		osi = true;
		osijikann = 0f;
	}

	public void PushUp () {
		osi = false;
		osijikann = 0f;
		if(NagaKara == 1){
			Invoke("NagaKaraEnd", 0.1f);
		}
	}

	void Update () {
		if(osi){
			osijikann += Time.deltaTime;
			if(osijikann >= 0.5f){
				osi = false;
				NagaKara = 1;
				GetComponent<kyaraitirann>().buttonkyara();
			}
		}
	}

	void NagaKaraEnd () {
		NagaKara = 0;
	}
}
