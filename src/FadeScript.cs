/*
 * Fades a black Image on this object through static requests: other code puts a duration in In or
 * Out, Update starts an iTween alpha tween and clears the request, and rise set to 1 stops it and
 * makes the image transparent.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeScript : MonoBehaviour {
	public static float In;
	public static float Out;
	public static int para;
	public static float rise;

	void Update(){
		if (In > 0){
			FadeIn (In);
			In = 0;
		}
		if (Out > 0){
			FadeOut (Out);
			Out = 0;
		}
		if (rise == 1) {
			iTween.Stop (this.gameObject, "Value");
			this.gameObject.GetComponent<Image> ().color = new Color (0, 0, 0, 0);
			rise = 0;
		}
	}

	void FadeIn(float i){
		iTween.ValueTo(this.gameObject, iTween.Hash("from",0f,"to",1f,"time",i,"onupdate","SetValue"));
	}

	void FadeOut(float i){
		iTween.ValueTo(this.gameObject, iTween.Hash("from",1f,"to",0f,"time",i,"onupdate","SetValue"));
	}

	/// <summary>
	/// iTween calls this each frame with the interpolated alpha.
	/// </summary>
	void SetValue(float alpha){
		this.gameObject.GetComponent<Image> ().color = new Color (0,0,0,alpha);
	}

}
