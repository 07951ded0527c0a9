/*
 * Runs a recurring bonus balloon: a countdown spawns a drifting balloon, and tapping it leads
 * either to an ad through Moviepop or to a reward choice. The static barunn is the state Update
 * polls each frame, written here, by BarunnKo and by the public methods: 0 idle, 1 flying, 2 timed
 * out, 3 ad requested, 4 ad started, 5 reward shown, 514 closed. The interval limi, saved as
 * limiPP, shrinks a notch on each start and grows on each miss or close.
 */
using UnityEngine;
using UnityEngine.UI;

  
public class Barunn : MonoBehaviour {
  	public GameObject[] Obj;
	public Text[] Txt;
	GameObject refObj = null;
	public static int sikinn;
	public static int tike;
	public static int ena;
	public static int barunn;
	public static float timeleft;
	float timeleft2;
	float timeleft3;
    public static int limi = 0;
    public GameObject fuuiti;
    void Start () {
		// A saved interval is stepped down one notch on load, e.g. 420 becomes 300 and 240 becomes
		// 180; any value outside the five listed is kept.
		limi= PlayerPrefs.GetInt ("limiPP", 180);
		if (limi == 180) limi = 180;
		else if (limi == 240) limi = 180;
		else if (limi == 300) limi = 240;
		else if (limi == 420) limi = 300;
		else if (limi == 600) limi = 300;
		timeleft = limi;
		barunn = 0;
		Obj [0].SetActive (false);
		Obj [4].SetActive (false);
		refObj = GameObject.Find("ButtonController");
	}

	void Awake () {
	}

	void Update () {
		if (menubutton.TyuutoNow >= 999) {
			if (menubutton.kikanntome == 0 && logowait.AllWait == 0 && PlayerPrefs.GetInt ("baruopuAPP", 0) == 0) {
				// The countdown pauses while kikanntome or AllWait is nonzero or the baruopuAPP
				// preference is set.
				timeleft -= Time.deltaTime;
			}
			if (timeleft <= 0 && menubutton.kikanntome == 0 && logowait.AllWait == 0 && osikko.osiko == 0 && !Application.isShowingSplashScreen && barunn==0) {
				// Parking timeleft at 99999 stops this branch from firing again until a reset
				// restores limi; off runs after 11 seconds in case the balloon is not tapped.
				timeleft = 99999;
				barunn = 1;
				Invoke ("off", 11);
				GameObject res = (GameObject)Resources.Load ("Prefabs/Barunn");
				GameObject targetObject = Instantiate (res);
				targetObject.transform.SetParent (fuuiti.transform, false);
				iTween.MoveBy (targetObject.gameObject, iTween.Hash ("x", -10.3f,"easeType", "linear", "time", 15.2f,"delay",0.01f));
				iTween.MoveAdd(targetObject,iTween.Hash("y",1f,"easeType", "linear","delay",0.1f,"time",3f,"loopType","pingPong"));
				timeleft2 = 1;
				timeleft3 = 0;
			}

			if (barunn == 1) {
				timeleft2 -= Time.deltaTime;
				// Every 2 seconds (the first after 1) Obj[0] and Obj[4] are shown and Obj[0] is
				// hidden a second later, so Obj[0] blinks.
				if (timeleft2 <= 0) {
					timeleft2 = 2;
					timeleft3 = 1;
					se.toto [31] = 1;
					Obj [0].SetActive (true);
					Obj [4].SetActive (true);
				}
				timeleft3 -= Time.deltaTime;
				if (timeleft3 <= 0) {
					timeleft3 = 999;
					Obj [0].SetActive (false);
				}
			}else if(barunn==2){
				barunn = 0;
				Obj [0].SetActive (false);
				Obj [4].SetActive (false);
				timeleft = limi;
			}else if(barunn==514){
				off ();
				barunn = 0;
				Obj [0].SetActive (false);
				Obj [4].SetActive (false);
				timeleft = limi;
			}else if(barunn==3){
				CM();
			}else if(barunn==5){
				if (Input.GetMouseButton (0)) {
					kyoutuu2 ();
				}
			}
		}
	}

	void CM(){
		barunn = 4;
		menubutton.CMgouhi = 0;
		menubutton.CMsyurui = 4;
		Moviepop cs = GetComponent<Moviepop> ();
		cs.PushAdsense ();
	}
	public void CMgo(){
		Obj [0].SetActive (false);
		Obj [4].SetActive (false);
		timeleft = limi;
		if (menubutton.CMgouhi == 0) {
			barunn = 0;
			timeleft = limi;
			return;
		}
		Obj [1].SetActive (true);
		Obj [2].SetActive (true);
		menubutton cs = refObj.GetComponent<menubutton> ();
		cs.logubokeisann ();
		// sikinn and ena are multiplied by 6 and tike by 2, plus a flat bonus while Bkuria[141] is
		// 0; e.g. sikinn 50 becomes 300, then 400.
		sikinn *=2*3;
		tike*=2;
		ena*=2*3;
		if (databatoru.Bkuria[141] == 0) {
			sikinn += 100;
			tike += 5;
			ena += 50;
		}
		Txt[0].text = "資金：" + sikinn.ToString()+ "\nガチャチケ：" + tike.ToString () + "\nエナジー：" + ena.ToString ();
		int kosuu1 = 0;
		// kosuu1 ends as the highest index from 141 to 159 with Bkuria at least 1, minus 140; with
		// 141 and 143 set it is 3, shown as level 4.
		for(int i=141;i<160;i++){
			if (databatoru.Bkuria [i] >= 1) {
				kosuu1 = i - 140;
			}
		}
		Txt[2].text = "●ログインボーナスＬｖ"+(kosuu1+1);
	}
	void off(){
		// Only a balloon still flying times out; the interval then grows, 180 to 300, 240 or 300
		// to 420, 420 or 600 to 600.
		if (barunn == 1) {
			barunn = 2;
			osoku ();
			PlayerPrefs.SetInt ("limiPP", limi);
		}
	}
	void osoku(){
		if (limi == 180)limi = 300;
		else if (limi == 240)limi = 420;
		else if (limi == 300)limi = 420;
		else if (limi == 420)limi = 600;
		else if (limi == 600)limi = 600;
	}
	public void erabu1(){
		suuji.HenndouSikinn (sikinn);
		Txt [1].text ="資金："+ sikinn.ToString ();
		kyoutuu ();
	}
	public void erabu2(){
		suuji.HenndouTike (tike);
		Txt [1].text ="ガチャチケ："+ tike.ToString ();
		kyoutuu ();
	}
	public void erabu3(){
		suuji.HenndouEna (ena);
		Txt [1].text ="エナジー："+ ena.ToString ();
		kyoutuu ();
	}
	void kyoutuu(){
		se.toto [11] = 1;
		Obj [1].SetActive (false);
		Obj [3].SetActive (true);
		// State 5 makes Update wait for a held mouse button, which calls kyoutuu2 to restart the
		// countdown.
		barunn = 5;
		GameObject res = (GameObject)Resources.Load ("Prefabs/skillAttack");
		res.transform.position = this.gameObject.transform.position;
		GameObject gobj = Instantiate (res, res.transform.position, Quaternion.identity); ;
		jisseki cs = GetComponent<jisseki> ();
		cs.jissekikakuninn ();
	}
	void kyoutuu2(){
		se.toto [1] = 1;
		barunn = 0;
		timeleft = limi;
		Obj [3].SetActive (false);
		Obj [2].SetActive (false);
		logowait.AllWait = 0;
	}
	public void batu(){
		se.toto [1] = 1;
		if (barunn == 1) {
			barunn = 514;
		}
		osoku ();
		PlayerPrefs.SetInt ("limiPP", limi);
	}
}
