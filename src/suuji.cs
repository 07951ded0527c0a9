/*
 * Keeps the player's five resources as static ints, loads them in Start, and adds the per-second
 * gains (meiseia and the rest) once a second while menubutton.TyuutoNow is nonzero and time.fusei
 * is not 1. suujikousinn clamps, shows and saves the resources every frame, and starts a rank-up
 * when meisei reaches Rnext. RankUpJikkou pays the rank reward and opens the panel, and button
 * chains any further rank-ups. The class also feeds training experience to up to three characters
 * and animates their level-up markers.
 */
using UnityEngine;
using UnityEngine.UI;

public class suuji : MonoBehaviour {
	public GameObject[] SuujiObj;
	public Text[] SuujiTxt;
	/// <summary>
	/// Counts seconds and is saved each second under PlayTimePP, even while the rest of Update
	/// returns early.
	/// </summary>
	public static int PlayTime = 0;

	public Text rannkut;
	public Text meiseit;
	public Text sikinnt;
	public Text tiket;
	public Text enajit;

	public static int rannku;
	public static int meisei;
	public static int sikinn;
	public static int tike;
	public static int enaji;

	public static int rannkua;
	public static int meiseia;
	public static int sikinna;
	public static int tikea;
	public static int enajia;

	private float timeleft;
	private float timeleft2;
	private float timeleft3;
	private float timeleftP;
	public GameObject[] kLv;
	public static int suujisinn;
	/// <summary>
	/// These arrays are indexed 1 to 3 by the training loops, one entry per training slot.
	/// </summary>
	private float[] timeleftk = new float[4];
	private int[] maeLv = new int[4];
	public static float[] exp = new float[4];
	private int[] Lvgo = new int[4];
	private float limi;
	private int limi2;
	private int limi3;
	private int limi4;

	public static int meiseiak;
	public static int sikinnak;
	public static int tikeak;
	public static int enajiak;
	public static int meiseiak2;
	public static int sikinnak2;
	public static int tikeak2;
	public static int enajiak2;

	public static int Rnext;

	public static int RunkBato;

	public Text sokudo;
	public static int RankUpGo;
	public static int RankUpGo2;

	void Start () {
		PlayTime = PlayerPrefs.GetInt("PlayTimePP", 0);
		rannku = PlayerPrefs.GetInt("rannku",1);
		meisei = PlayerPrefs.GetInt("meisei",0);
		sikinn = PlayerPrefs.GetInt("sikinn",20);
		tike = PlayerPrefs.GetInt("tike",3);
		enaji = PlayerPrefs.GetInt("enaji",5);

		suujikousinn();
		suujiagesettei();
	}
	
	// Update is called once per frame

	void Update () {
		timeleftP -= Time.deltaTime;
		if (timeleftP <= 0){
			timeleftP = 1f;
			PlayTime ++;
			PlayerPrefs.SetInt("PlayTimePP", PlayTime);
		}
		// These returns pause income, training and marker animation, but not the play timer above.
		if(menubutton.TyuutoNow == 0) {
			return;
		}
		if(time.fusei == 1){
			return;
		}
		timeleft -= Time.deltaTime;
		if (timeleft <= 0){
			timeleft = 1f;
			meisei += meiseia;
			sikinn += sikinna;
			enaji += enajia;
			tike += tikea;
			// jisseki.sikinnzenn adds up all sikinn earned, alongside the balance.
			jisseki.sikinnzenn += sikinna;
			suujikousinn();
		}
		if(suujisinn == 1){
			suujikousinn();
			suujisinn = 0;
		}
		// This runs every frame whatever suujisinn is, so the suujisinn branch only adds one more
		// call.
		suujikousinn();

		for(int i=1;i<=3;i++){
			if(menubutton.kunnrenn[i]>0 && menubutton.kUpgure[i]>0){
				kunnrennjyousyou(i);
			}
		}
		// Lvgo steps each marker's y-scale through states. State 1 grows it at 2 per second until
		// it passes 0.56. State 2 shrinks it at 2 per second until it drops below 0.36. State 3
		// grows it at 1 per second until it passes 0.5. State 4 shrinks it at 0.3 per second until
		// it drops below 0.42. State 5 resets the scale to 0.46 and hides the marker.
		for(int i=1;i<=3;i++){
			if(Lvgo[i]>=1){
				if(Lvgo[i] == 5){
					Lvgo[i] = 0;
					kLv[i].transform.localScale = new  Vector3(0.46f,0.46f,0.46f);
					kLv[i].SetActive(false);
				}else if(kLv[i].transform.localScale.y < 0.42 && Lvgo[i] == 4){
					Lvgo[i] = 5;
				}else if(Lvgo[i] == 4){
					kLv[i].transform.localScale = new Vector3(kLv[i].transform.localScale.x,kLv[i].transform.localScale.y - Time.deltaTime * 0.3f,kLv[i].transform.localScale.z);
				}else if(kLv[i].transform.localScale.y > 0.5 && Lvgo[i] == 3){
					Lvgo[i] = 4;
				}else if(kLv[i].transform.localScale.y < 0.36 || Lvgo[i] == 3){
					Lvgo[i] = 3;
					kLv[i].transform.localScale = new Vector3(kLv[i].transform.localScale.x,kLv[i].transform.localScale.y + Time.deltaTime * 1f,kLv[i].transform.localScale.z);
				}else if(kLv[i].transform.localScale.y > 0.56 || Lvgo[i] == 2){
					Lvgo[i] = 2;
					kLv[i].transform.localScale = new Vector3(kLv[i].transform.localScale.x,kLv[i].transform.localScale.y - Time.deltaTime * 2f,kLv[i].transform.localScale.z);
				}else if(Lvgo[i] == 1){
					kLv[i].transform.localScale = new Vector3(kLv[i].transform.localScale.x,kLv[i].transform.localScale.y + Time.deltaTime * 2f,kLv[i].transform.localScale.z);
				}
			}
		}

	}
	public void button(){
		// A tap counts only while the panel is open and its 0.3 s lock has cleared. Rnext is then
		// recomputed: if meisei already exceeds it, the next rank-up runs at once instead of the
		// panel closing, so several ranks can be claimed one tap at a time.
		if(RankUpGo == 1 && RankUpGo2 == 0){
			if(menubutton.ZennMesseOpne == 0){
				se.toto[1] = 1;
			}
			RankUpGo = 0;
			NextRannku();
			// Every tenth rank below 160 sets menubutton.ZennMesseOpne to a fixed value.
			if(rannku % 10 == 0 && rannku < 160){
				menubutton.ZennMesseOpne = 114514;
			}
			if(Rnext >= meisei){
				SuujiObj[0].SetActive(false);
				logowait.AllWait = 0;
			}else{
				RankUpJikkou();
			}
		}
	}

	/// <summary>
	/// Computes experience per tick for slot minum from its kUpgure level k. Below 10, the
	/// assignments leave exp at k, up to float rounding (k=5: souzokume 0.5, zmemo 2.5, exp 5).
	/// From 10 up, a is 1+(k-10), plus (k-i)*(i/10) for each step i=20,30,… up to k, and exp is ten
	/// times a (k=25: 16+10=26, exp 260). souzokume is then reset to 1, so the amount is granted
	/// once per second.
	/// </summary>
	private void kunnrennjyousyou(int minum){
		double souzokume;
		if(menubutton.kUpgure[minum] >= 10){
			souzokume = 0.1;
		}else{
			souzokume = 1 - (menubutton.kUpgure[minum]*0.1);
		}

		int a = 1;
		if(menubutton.kUpgure[minum] >= 10){
			a = 1 + (int)((menubutton.kUpgure[minum] - 10)*1);
		}
		for(int i=20;i<200;i+=10){
			if(menubutton.kUpgure[minum] >= i){
				a += (menubutton.kUpgure[minum] - i)*(int)(i * 0.10f);
			}
		}

		float  zmemo = 1;
		if(menubutton.kUpgure[minum] < 10){
			zmemo = (float)(menubutton.kUpgure[minum]/(1/souzokume));
			a = (int)zmemo;
			if(a <= 0){
				a = 1;
			}
		}

		exp[minum] = (float)(a*(1/souzokume));
		if(menubutton.kUpgure[minum] >= 8){
			exp[minum] = (int)(a*(1/souzokume));
		}
		if(menubutton.kUpgure[minum] < 10){
			exp[minum] = (float)(zmemo*(1/souzokume));
		}
		souzokume = 1;
		a = (int)exp[minum];
		timeleftk[minum] -= Time.deltaTime;
		if (timeleftk[minum] <= 0){
			timeleftk[minum] = (float)souzokume;
			maeLv[minum] = datakyara.LV[menubutton.kunnrenn[minum]];
			datakyara.Expkeisann(menubutton.kunnrenn[minum],a);
			// The level is read before and after Expkeisann. If it changed, sound 4 plays when
			// SuujiObj[3] is shown, and the marker starts at state 1.
			if(maeLv[minum] != datakyara.LV[menubutton.kunnrenn[minum]]){
				if(SuujiObj[3].activeSelf){
					se.toto[4] = 1;
				}
				Lvgo[minum] = 1;
				kLv[minum].SetActive(true);
			}
		}
	}
	/// <summary>
	/// The rank label reads the value saved by the previous call, before this call writes rannku,
	/// so it trails one call behind a rank change. Values under 1000 get a leading space.
	/// </summary>
	private void suujikousinn(){
		if(PlayerPrefs.GetInt("rannku") >= 1000){
			rannkut.text = PlayerPrefs.GetInt("rannku").ToString();
		}else{
			rannkut.text = " " + PlayerPrefs.GetInt("rannku").ToString();
		}
		// Values are clamped here before they are shown and saved.
		if(meisei>2000000000){
			meisei = 2000000000;
		}
		if(sikinn>2000000000){
			sikinn = 2000000000;
		}
		if(jisseki.sikinnzenn > 2000000000){
			jisseki.sikinnzenn = 2000000000;
		}
		if(tike>999999999){
			tike = 999999999;
		}
		if(enaji>999999999){
			enaji = 999999999;
		}
		meiseit.text = meisei.ToString("N0");
		sikinnt.text = sikinn.ToString("N0");
		tiket.text = tike.ToString("N0");
		enajit.text = enaji.ToString("N0");
		PlayerPrefs.SetInt("rannku", rannku);
		PlayerPrefs.SetInt("meisei", meisei);
		PlayerPrefs.SetInt("sikinn", sikinn);
		PlayerPrefs.SetInt("tike", tike);
		PlayerPrefs.SetInt("enaji", enaji);
		PlayerPrefs.SetInt("sikinnzennPP" , jisseki.sikinnzenn);
		NextRannku();
		// Reaching Rnext exactly also counts; RankUpHanntei then decides whether the rank-up can
		// run now.
		if(Rnext <= meisei){
			RankUpHanntei();
		}
	}
	/// <summary>
	/// Rnext = rannku²·30·m + 10. The multiplier m is 1 up to rank 35, 1.2 to 40, 1.5 to 50, 2 to
	/// 150, 2.5 to 300, then 3 to 10 for each hundred beyond. For example, rank 10 needs 3010 and
	/// rank 45 needs (int)(2025·30·1.5+10) = 91135.
	/// </summary>
	public static void NextRannku(){
		if(rannku > 1000){
			Rnext = rannku*rannku*30*10+10;
		}else if(rannku > 900){
			Rnext = rannku*rannku*30*9+10;
		}else if(rannku > 800){
			Rnext = rannku*rannku*30*8+10;
		}else if(rannku > 700){
			Rnext = rannku*rannku*30*7+10;
		}else if(rannku > 600){
			Rnext = rannku*rannku*30*6+10;
		}else if(rannku > 500){
			Rnext = rannku*rannku*30*5+10;
		}else if(rannku > 400){
			Rnext = rannku*rannku*30*4+10;
		}else if(rannku > 300){
			Rnext = rannku*rannku*30*3+10;
		}else if(rannku > 150){
			Rnext = (int)(rannku*rannku*30*2.5+10);
		}else if(rannku > 50){
			Rnext = rannku*rannku*30*2+10;
		}else if(rannku > 40){
			Rnext = (int)(rannku*rannku*30*1.5+10);
		}else if(rannku > 35){
			Rnext = (int)(rannku*rannku*30*1.2+10);
		}else{
			Rnext = rannku*rannku*30+10;
		}
	}
	private void RankUpHanntei(){
		// A rank-up waits while the panel is open, while kikanntome or AllWait is set, while osiko
		// is held, or while the splash screen shows. The next frame's call checks again.
		if(RankUpGo == 0 && menubutton.kikanntome == 0 && logowait.AllWait == 0 && osikko.osiko == 0 && !Application.isShowingSplashScreen){
			RankUpJikkou();
		}
	}
	/// <summary>
	/// Raises the rank by one and pays a reward based on the new rank r. sikinn is (int)(r²/2) plus
	/// 50, 200, 400 or 600 for the bands r&lt;5, &lt;10, &lt;15 and above. Tickets are r, 2r from
	/// rank 50, and 3r from rank 100. Energy is (int)(r²/8) plus 30, 100, 200 or 300 for the same
	/// bands. At r=12 this gives 472, 12 and 218.
	/// </summary>
	private void RankUpJikkou(){
		se.toto[25] = 1;
		rannku++;
		RunkBato = 1;
		RankUpGo = 1;
		logowait.AllWait = 1;
		SuujiObj[0].SetActive(true);
		SuujiTxt[0].text = (rannku-1).ToString() + " → " + rannku.ToString();

		iTween.ScaleTo(SuujiObj[1].gameObject, iTween.Hash("x", 3f , "y", 3f , "time", 0.1f));
		iTween.ScaleTo(SuujiObj[1].gameObject, iTween.Hash("x", 1f, "y", 1f, "delay", 0.1, "time", 0.2f));

		int siki = (int)(rannku * rannku * 0.5f);
		if(rannku < 5){
			siki = siki + 50;
		}else if(rannku < 10){
			siki = siki + 200;
		}else if(rannku < 15){
			siki = siki + 400;
		}else{
			siki = siki + 600;
		}

		int tiket;
		if(rannku >= 100){
			tiket = rannku * 3;
		}else if(rannku >= 50){
			tiket = rannku * 2;
		}else{
			tiket = rannku;
		}

		int ena = (int)(rannku * rannku * 0.125f);
		if(rannku < 5){
			ena = ena + 30;
		}else if(rannku < 10){
			ena = ena + 100;
		}else if(rannku < 15){
			ena = ena + 200;
		}else{
			ena = ena + 300;
		}

		SuujiTxt[1].text = "資金：" + siki.ToString() + "\nガチャチケ：" + tiket.ToString() + "\nエナジー：" + ena.ToString();
		HenndouSikinn(siki);
		HenndouTike(tiket);
		HenndouEna(ena);
		// The effect clone appears at SuujiObj[2]'s position.
		GameObject obj = (GameObject)Resources.Load("Prefabs/skillAttack");
		obj.transform.position = SuujiObj[2].transform.position;
		Instantiate(obj, obj.transform.position, Quaternion.identity);
		// Holds off button taps for 0.3 s until kurimati clears the flag.
		RankUpGo2 = 1;
		Invoke("kurimati", 0.3f);
		suujikousinn();
		if(rannku == 3){
			menubutton.ZennMesseOpne = 203;
		}else if(rannku == 5){
			menubutton.ZennMesseOpne = 202;
		}else if(rannku == 7){
			menubutton.ZennMesseOpne = 201;
		}else if(rannku == 9){
			menubutton.ZennMesseOpne = 204;
		}else if(rannku == 15){
			menubutton.ZennMesseOpne = 206;
		}
	}
	void kurimati(){
		RankUpGo2 = 0;
	}
	/// <summary>
	/// Loads the per-second gains with defaults 4, 2, 1 and 3 and writes them straight back;
	/// rannkua is stored as it stands.
	/// </summary>
	private void suujiagesettei(){
		meiseia = PlayerPrefs.GetInt("meiseia",4);
		sikinna = PlayerPrefs.GetInt("sikinna",2);
		tikea = PlayerPrefs.GetInt("tikea",1);
		enajia = PlayerPrefs.GetInt("enajia",3);
		PlayerPrefs.SetInt("rannkua", rannkua);
		PlayerPrefs.SetInt("meiseia", meiseia);
		PlayerPrefs.SetInt("sikinna", sikinna);
		PlayerPrefs.SetInt("tikea", tikea);
		PlayerPrefs.SetInt("enajia", enajia);
	}
	/// <summary>
	/// Derives the gains from the character at menubutton.kannbann: meisei is SE/30, sikinn is
	/// (SE+KI)/30, tike is KI/500, and energy is SY/100 below 1000 or 10+(SY-1000)/200 from 1000.
	/// Each then adds its ak2 bonus. With SE 300, KI 600 and SY 1400 this gives 10, 30, 1 and 12.
	/// </summary>
	public static void jyousyousettei(){
		meiseiak = datakyara.SE[menubutton.kannbann] / 30;
		sikinnak = (datakyara.SE[menubutton.kannbann]+datakyara.KI[menubutton.kannbann]) / 30;
		tikeak = datakyara.KI[menubutton.kannbann] / 500;
		if(datakyara.SY[menubutton.kannbann] >= 1000){
			enajiak = 10 + (datakyara.SY[menubutton.kannbann] - 1000) / 200;
		}else {
			enajiak = datakyara.SY[menubutton.kannbann] / 100;
		}
		meiseia = meiseiak + meiseiak2;
		sikinna = sikinnak + sikinnak2;
		tikea = tikeak + tikeak2;
		enajia = enajiak + enajiak2;
	}
	public static void HenndouMeisei(int mei){
		meisei += mei;
	}
	/// <summary>
	/// Money added here also counts toward jisseki.sikinnzenn; the other Henndou methods change
	/// only the balance.
	/// </summary>
	public static void HenndouSikinn(int siki){
		sikinn += siki;
		jisseki.sikinnzenn += siki;
	}
	public static void HenndouTike(int tiket){
		tike += tiket;
	}
	public static void HenndouEna(int ena){
		enaji += ena;
	}
}
