/*
 * Plays looping music from flags. Bgm[0] set to 1 stops the music, and Bgm[i] set to 1 for i from
 * 1 to 49 plays audioClip[i]. Each flag clears once handled, and the volume follows sevol every
 * frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class bgm : MonoBehaviour {
	public static int[] Bgm = new int[50];
	private AudioSource audioSource;
	public List<AudioClip> audioClip = new List<AudioClip>();

	void Start () {
		audioSource = gameObject.AddComponent<AudioSource>();
		audioSource.loop = true;
	}

	void Update () {
		audioSource.volume = VolumeSE.sevol;
		if(Bgm[0] == 1){
			audioSource.Stop();
			Bgm[0] = 0;
		}
		for(int i=1; i<=49; i++){
			if(Bgm[i] == 1){
				audioSource.clip = audioClip[i];
				audioSource.Play();
				Bgm[i] = 0;
			}
		}
	}
}
