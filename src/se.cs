/*
 * Plays sounds for the other scripts: any of them sets se.toto[i] to 1, and the next Update plays
 * audioClip[i] once at VolumeSE.sevol and clears the flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class se : MonoBehaviour {
	// Use this for initialization
	public static int[] toto = new int[50];
	private AudioSource audioSource;
	public List<AudioClip> audioClip = new List<AudioClip>();
	
	void Start () {
		audioSource = gameObject.AddComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		// Index 0 is never checked, and the list needs an entry at every index that gets flagged.
		for(int i=1; i<=49; i++){
			if(toto[i] == 1){
				audioSource.volume = VolumeSE.sevol;
				audioSource.PlayOneShot(audioClip[i]);
				toto[i]=0;
			}
		}
	}
}
