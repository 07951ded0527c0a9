/*
 * Counts down dispatch slots 1 to 3 each frame: the remaining time is nokorimoto minus the Unix
 * seconds since starttime, floored at 0 and shown as HH:MM:SS. A hakennkaisi of 1 saves the
 * current slot's values once and moves it to 2. When a slot reaches 0 while hakennkaisi is 0 and
 * no report is open, kekka rolls the result, pays the rewards and opens the report.
 */
using UnityEngine;
using UnityEngine.UI;

public class time : MonoBehaviour {
	public static int hakennkaisi;
	public static int hakennkahi;
	/// <summary>
	/// Index 0 is unused; the slots are 1 to 3.
	/// </summary>
	public static int[] nokori = new int[4];
	public static int[] nokorimoto = new int[4];
	public static int[] starttime = new int[4];
	public static int KikannEnd;
	public static int LvupDayo;
	public static int fusei;

	public Text[] nokoritext;
	public GameObject houkoku;

	public class TimeUtil {
		public static long GetUnixTime (System.DateTime dt) {
			return (long)(dt.ToUniversalTime() - new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).TotalSeconds;
		}
	}

	void Start () {
		for(int i=1; i<=3; i++){
			nokorimoto[i] = PlayerPrefs.GetInt("nokorimotoH[" + i + "]");
			starttime[i] = PlayerPrefs.GetInt("starttimeH[" + i + "]");
			nokori[i] = 0;
		}
		houkoku.SetActive(false);
	}

	void Update () {
		if(hakennkaisi == 1){
			PlayerPrefs.SetInt("nokorimotoH[" + menubutton.hakennNo + "]", nokorimoto[menubutton.hakennNo]);
			PlayerPrefs.SetInt("starttimeH[" + menubutton.hakennNo + "]", starttime[menubutton.hakennNo]);
			hakennkaisi = 2;
		}
		if(KikannEnd == 1){
			houkoku.SetActive(false);
			KikannEnd = 0;
		}
		int ima = (int)TimeUtil.GetUnixTime(System.DateTime.Now);
		for(int i=1; i<=3; i++){
			if(datakyara.JYO[menubutton.hakenn[i]] == 1){
				// Example: nokorimoto 3600, started 3000 s ago, leaves 600, shown as 00:10:00.
				nokori[i] = nokorimoto[i] - (ima - starttime[i]);
				if(nokori[i] < 0){
					nokori[i] = 0;
				}
				nokoritext[i].text = "残り " + (nokori[i] / 3600).ToString("00") + ":" + (nokori[i] % 3600 / 60).ToString("00") + ":" + (nokori[i] % 60).ToString("00");
				// kekka sets hakennkaisi to 4, so no other result is rolled until it is 0 again.
				if(nokori[i] == 0 && hakennkaisi == 0 && !houkoku.activeSelf){
					kekka(i);
				}
			}
		}
	}

	private void kekka (int i) {
		menubutton.hakennNo2 = i;
		int k = menubutton.hakenn[i];
		int j = datakyara.HAKE[i];
		datakyara.Lvmae = datakyara.LV[k];
		datakyara.Lvato = datakyara.LV[k];
		// The dispatch succeeds when a roll from 0 to 99 is below seikouk's value, so 70 succeeds
		// on 70 of 100 rolls.
		if(Random.Range(0, 100) < hakennitirann.seikouk(k, j, 0.0)){
			hakennkahi = 1;
			// The fame change is half the money, truncated: 151 gives 75.
			suuji.HenndouMeisei((int)(datahakenn.Hsikinn[j] * 0.5f));
			suuji.HenndouSikinn(datahakenn.Hsikinn[j]);
			suuji.HenndouTike(datahakenn.Htike[j]);
			suuji.HenndouEna(datahakenn.Hena[j]);
			suuji.suujisinn = 1;
			datahakenn.Hkuria[j]++;
			datakyara.HkennkuriasuuSave(j);
			if(j == 39){
				datakyara.LV[k]++;
				datakyara.LvSave(k);
				datakyara.LvSet(k);
				datakyara.Lvato = datakyara.LV[k];
				LvupDayo = 1;
			}
		}else{
			hakennkahi = 0;
		}
		jisseki.hakennzenn++;
		PlayerPrefs.SetInt("hakennzennPP", jisseki.hakennzenn);
		hakennkaisi = 4;
		houkoku.SetActive(true);
	}

	public void houkokutoji () {
		se.toto[1] = 1;
		houkoku.SetActive(false);
	}
}
