/*
 * Slider handler that keeps the effect volume in sevol and saves it under volSE.
 */
using UnityEngine;

public class VolumeSE : MonoBehaviour {
	public static float sevol = 1f;

	public void SliderChange (float v) {
		sevol = v;
		PlayerPrefs.SetFloat("volSE", sevol);
	}
}
