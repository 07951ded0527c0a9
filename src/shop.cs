/*
 * Runs a shop for five purchase flags, kept in the static KAKINN array and saved under the keys
 * KAKINNPP0 to KAKINNPP4. Awake reloads the flags and hides Obj[10] once flag 3 is set. shopgamenn
 * redraws the panel from the flags. The shop0 to shop4 handlers set flags through open and then
 * redraw. miss and misskuri toggle logowait.AllWait together with the Obj[11] to Obj[13] panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class shop : MonoBehaviour {
	// Use this for initialization
	public GameObject[] Obj;
	public static int[] KAKINN = new int[5];

	public ScrollRect myScrollRect;
	public static int RisuButton;

	private void Awake(){
		for (int i = 0; i <= 4; i++){
			KAKINN[i] = PlayerPrefs.GetInt("KAKINNPP"+i, 0);
		}
		if(KAKINN[3] >= 1)
		{
			if(Obj[10].gameObject.activeSelf){
				AdfurikunUtility adf = Obj[10].GetComponent<AdfurikunUtility>();
				adf.kesi();
			}
			Obj[10].SetActive(false);
			Obj[15].SetActive(true);
		}
		else
		{
			Obj[15].SetActive(false);
		}
	}

	void Start () {
		
	}
	// Update is called once per frame
	void Update () {

	}
	public void shopbutton(){
		if(menubutton.TyuutoNow < 998){
			return;
		}
		se.toto[1] = 1;
		shopgamenn();
	}
	public void shopgamenn(){
		Obj[0].SetActive(true);
		Obj[2].SetActive(false);
		Obj[9].SetActive(false);

		if(databatoru.Bkuria[184] >= 1){
			Obj[18].SetActive(true);
			Obj[19].SetActive(true);
			Obj[20].GetComponent<ScrollRect>().enabled = true;
			myScrollRect.verticalNormalizedPosition = 0f;
		}else{
			Obj[18].SetActive(false);
			Obj[19].SetActive(false);
			Obj[20].GetComponent<ScrollRect>().enabled = false;
		}

		// Flags 1 to 3 map to objects through i*2+2, so 1 maps to Obj[4], 2 to Obj[6] and 3 to
		// Obj[8].
		for(int i=1;i<=3;i++){
			if(KAKINN[i] >= 1){
				Obj[i*2+2].SetActive(true);
			}else{
				Obj[i*2+2].SetActive(false);
			}
		}
		if(KAKINN[4] >= 1){
			Obj[17].SetActive(true);
		}else{
			Obj[17].SetActive(false);
		}

		// If exactly two of flags 1 to 3 are set, Obj[9] is shown. If all three are set, or flag 0
		// is, Obj[2] and the three per-flag objects are shown. This runs after the loop, so it
		// overrides what the loop did.
		if(KAKINN[1] + KAKINN[2] + KAKINN[3] == 2){
			Obj[9].SetActive(true);
		}else if(KAKINN[1] + KAKINN[2] + KAKINN[3] == 3 || KAKINN[0] == 1){
			Obj[2].SetActive(true);
			Obj[4].SetActive(true);
			Obj[6].SetActive(true);
			Obj[8].SetActive(true);
		}
		// On any other platform Obj[14] keeps whatever state it already had.
		if(Application.platform == RuntimePlatform.Android){
			Obj[14].SetActive(false);
		}else if(Application.platform == RuntimePlatform.IPhonePlayer){
			Obj[14].SetActive(true);
		}
	}
	public void endbutton(){
		se.toto[2] = 1;
		// When menuiti is 1 or 3, control goes back to that screen through the sibling menubutton
		// component; other values only close the shop.
		if(menubutton.menuiti == 1){
			menubutton gg = GetComponent<menubutton>();
			gg.hakenngamenn();
		}else if(menubutton.menuiti == 3){
			menubutton gg = GetComponent<menubutton>();
			gg.syainnjyunnbi();
		}
		end();
	}
	public void misskuri(){
		se.toto[1] = 1;
		logowait.AllWait = 0;
		Obj[11].SetActive(false);
		Obj[12].SetActive(false);
		Obj[13].SetActive(false);
	}
	public void miss(){
		se.toto[1] = 1;
		logowait.AllWait = 1;
		Obj[11].SetActive(true);
		Obj[12].SetActive(true);
		Obj[13].SetActive(true);
	}
	public void end(){
		Obj[0].SetActive(false);
	}
	public void shop0(){
		// Returns once everything is owned. Otherwise it sets flag 0 and each unset flag among 1
		// to 3, redrawing after each one, and hides Obj[10] when flag 3 was among them.
		if(KAKINN[1] + KAKINN[2] + KAKINN[3] == 3 || KAKINN[0] == 1){
			return;
		}
		open(0);
		for(int i=1;i<=3;i++){
			if(KAKINN[i] == 0){
				open(i);
				shopgamenn();
				if(i == 3){
					if(Obj[10].gameObject.activeSelf){
						AdfurikunUtility adf = Obj[10].GetComponent<AdfurikunUtility>();
						adf.kesi();
					}
					Obj[10].SetActive(false);
				}
			}
		}
	}
	public void shop1(){
		if(KAKINN[1] == 1){
			return;
		}
		open(1);
		shopgamenn();
	}
	public void shop2(){
		if(KAKINN[2] == 1){
			return;
		}
		open(2);
		shopgamenn();
	}
	public void shop3(){
		if(KAKINN[3] == 1){
			return;
		}
		open(3);
		shopgamenn();
		if(Obj[10].gameObject.activeSelf){
			AdfurikunUtility adf = Obj[10].GetComponent<AdfurikunUtility>();
			adf.kesi();
		}
		Obj[10].SetActive(false);
	}

	public void shop4(){
		// AllWait is cleared and Obj[21] hidden before the ownership check, so this part also runs
		// when flag 4 is already owned.
		logowait.AllWait = 0;
		Obj[21].SetActive(false);
		if(KAKINN[4] == 1){
			return;
		}
		open(4);
		shopgamenn();
	}
	/// <summary>
	/// Saves straight away so the flag survives a restart; setting a flag that is already set just
	/// rewrites 1.
	/// </summary>
	public void open(int i){
		KAKINN[i] = 1;
		PlayerPrefs.SetInt("KAKINNPP"+i, KAKINN[i]);
    	PlayerPrefs.Save();
	}
}
