/*
 * Animates and removes a short-lived effect whose behaviour id picks in Start. The static efedesu
 * is cleared by every new instance and, once set to 1, makes each existing one destroy itself on
 * its next Update.
 */
using UnityEngine;

public class Dest : MonoBehaviour {
	public int id = 0; // 0炎1落とすやつ2最初にはじめてsoneeにあたったとき
	SpriteRenderer MainSpriteRenderer;
	public Sprite[] fuutou;
	public Sprite[] fuutou2;
	public static int efedesu;
	int i;
	void Start () {
		efedesu = 0;
		MainSpriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();
		// A pending battle.TekiDoro is consumed here, and the sprite swaps to fuutou2 0.3 seconds
		// before the object is destroyed at menubutton.destime.
		if (id == 1 && battle.TekiDoro >= 1) {
			battle.TekiDoro = 0;
			Debug.Log ("どういうことだよ！！！！！！");
			MainSpriteRenderer.sprite = fuutou [menubutton.reado];
			Invoke ("fuutouOn", menubutton.destime - 0.3f);
			Destroy (this.gameObject, menubutton.destime);
		} else if (id == 1) {
			MainSpriteRenderer.sprite = fuutou [menubutton.reado];
		} else if (id == 2) {
			// Time.deltaTime in Start is one frame's delta, so this is a single small downward
			// nudge.
			transform.position += new Vector3 (0, Time.deltaTime * -10, 0);
			Destroy (this.gameObject, 0.5f);
		} else if(id==3){
			transform.position += new Vector3 (0, Time.deltaTime * -10, 0);
			iTween.ShakePosition(this.gameObject.gameObject,iTween.Hash("x",0.8,"time",0.4f));
			Destroy (this.gameObject, 0.5f);
		}else{
			this.gameObject.transform.rotation = Quaternion.Euler(-10,0,0);
			Destroy (this.gameObject, 5);
		}
	}
	void fuutouOn(){
		se.toto[9]=1;
		MainSpriteRenderer.sprite = fuutou2[menubutton.reado];
	}
	void Update () {
		if (id == 1 && menubutton.gatyaD == 1 && battle.TekiDoro == 0) {
			// Setting gatyaD to 2 lets only the first id 1 instance react to the value 1.
			menubutton.gatyaD = 2;
			Invoke ("fuutouOn", 0);
			Destroy (this.gameObject, 0.3f);
			return;
		}
		if (id == 1  && efedesu == 1 && menubutton.gatyaD >= 1  && battle.TekiDoro == 0) {
			Destroy (this.gameObject, 0);
			return;
		}
		if (efedesu == 1) {
			Destroy (this.gameObject, 0);
			return;
		}
		// An id 1 object spins and falls at 31 units per second until y reaches -8, then the field
		// i makes it snap once to (-5.5, -9) tilted 20 degrees.
		if (id == 1 && this.transform.position.y > -8) {
			this.gameObject.transform.Rotate (0, 0, Time.deltaTime * 3000);
			transform.position += new Vector3 (0, Time.deltaTime * -31f, 0);
		} else if (id == 1 && i == 0) {
			i = 1;
			transform.position = new Vector3 (-5.5f, -9, 0);
			this.gameObject.transform.rotation = Quaternion.Euler(0,0,20);
		}
	}
}
