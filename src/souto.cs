/*
 * Rebuilds and sorts the character roster. When another script sets soutoGo to 1, the next Update
 * builds CharacterData for ids 1 to menubutton.SaidaiKyara, sorts it by the mode in syurui, and
 * writes each owned character's display slot into jyunn. Both sort choices are then saved. While
 * the list is open, Update also saves the scroll position each frame. After uehe or sitahe it
 * animates the scroll to the top or the bottom.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class souto : MonoBehaviour {
	// Use this for initialization
	public GameObject[] soutoObj;
	public static int soutoGo;
	public static int syurui;//1 idjyun2 レベル順 3 攻撃順 4 HP順 5 素早さ順
	public static int soutoZokusei;
	public static int jikkou;

	public ScrollRect myScrollRect;
	public Scrollbar newScrollBar;

	private int ueani;
	private int sitaani;
	public static int[] jyunn = new int[49];
	public static int kiguu;
	
	void Start () {
		// jikkou starts at 9999 and becomes 1 after every sort.
		jikkou = 9999;
		syurui = PlayerPrefs.GetInt("syuruiPP", 1);
		soutoZokusei = PlayerPrefs.GetInt("soutoZokuseiPP", 0);
		myScrollRect.verticalNormalizedPosition = PlayerPrefs.GetFloat("kyarasukuPP", 0f);
	}
	
	// Update is called once per frame
	void Update () {
		if(menubutton.itirantyuu == 1){
			PlayerPrefs.SetFloat("kyarasukuPP", myScrollRect.verticalNormalizedPosition);
		}

		if(soutoGo == 1){
			soutoGo = 0;
			Souto();
			PlayerPrefs.SetInt("syuruiPP", syurui);
			PlayerPrefs.SetInt("soutoZokuseiPP", soutoZokusei);
		}
		if(ueani == 1){
			// Moves 10 normalized units per second, so a full scroll takes about 0.1 s. The flag
			// clears once the position passes the end.
			float aa = newScrollBar.value + Time.deltaTime * 10f;
			if(aa > 1){
				myScrollRect.verticalNormalizedPosition = 1f;
				ueani = 0;
			}else{
				myScrollRect.verticalNormalizedPosition = aa;
			}
		}
		if(sitaani == 1){
			float aa = newScrollBar.value - Time.deltaTime * 10f;
			if(aa < 0){
				myScrollRect.verticalNormalizedPosition = 0f;
				sitaani = 0;
			}else{
				myScrollRect.verticalNormalizedPosition = aa;
			}
		}
	}
	public void uehe(){
		ueani = 1;
	}
	public void sitahe(){
		sitaani = 1;
	}

	List<CharacterData> _charaDataList = new List<CharacterData>();
	void Souto(){
		_charaDataList.Clear();
		for(int i=1;i<=menubutton.SaidaiKyara;i++){
			// Characters at LV 0 get all-zero stats, so in an ascending sort they come first.
			if(datakyara.LV[i] == 0){
				CreateCharaData(i,0,0,0,0);
			}else{
				CreateCharaData(i,datakyara.LV[i],datakyara.SE[i],datakyara.KI[i],datakyara.SY[i]);
			}
		}
		if(syurui == 1){
			// All modes sort ascending by subtracting keys. List.Sort does not keep the order of
			// equal keys, and syurui values outside 1 to 5 leave the ids in order.
			_charaDataList.Sort((a, b) => a.id - b.id);
		}else if(syurui == 2){
			_charaDataList.Sort((a, b) => a.lv - b.lv);
		}else if(syurui == 3){
			_charaDataList.Sort((a, b) => a.se - b.se);
		}else if(syurui == 4){
			_charaDataList.Sort((a, b) => a.ki - b.ki);
		}else if(syurui == 5){
			_charaDataList.Sort((a, b) => a.sy - b.sy);
		}

		datakyara.kyarasousuu();
		int siro;
		// When kyarakei is odd, siro starts at 1, which moves every slot number up by one.
		if(datakyara.kyarakei % 2 == 1){
			siro = 1;
		}else{
			siro = 0;
		}
		// Every slot is cleared first, so characters that the filters below skip end at 0.
		foreach (var data in _charaDataList) {
			jyunn[data.id] = 0;
		}
		if(soutoZokusei == 0){
			foreach (var data in _charaDataList) {
				if(data.lv > 0){
					siro ++;
					jyunn[data.id] = siro;
				}
			}
		}else if(soutoZokusei == 1){
			// Mode 1 walks the list three times to group characters by keisann.zokusei in the
			// order ki, mizu, hi. Any other soutoZokusei value assigns no slots.
			foreach (var data in _charaDataList) {
				keisann.zokuseikeisann(data.id);
				if(keisann.zokusei == "ki" && data.lv > 0){
					siro ++;
					jyunn[data.id] = siro;
				}
			}
			foreach (var data in _charaDataList) {
				keisann.zokuseikeisann(data.id);
				if(keisann.zokusei == "mizu" && data.lv > 0){
					siro ++;
					jyunn[data.id] = siro;
				}
			}
			foreach (var data in _charaDataList) {
				keisann.zokuseikeisann(data.id);
				if(keisann.zokusei == "hi" && data.lv > 0){
					siro ++;
					jyunn[data.id] = siro;
				}
			}
		}
		jikkou = 1;

		// kiguu is 1 when the last slot number is odd.
		if(siro % 2 == 1){
			kiguu = 1;
		}else{
			kiguu = 0;
		}
		int siroo;
		if(siro % 2 == 1){
			siroo = siro + 1;
		}else{
			siroo = siro;
		}
		// Height is siro rounded up to even, times 96, plus 76, minus 1000. For siro 7 that gives
		// 8, then 96*8+76-1000 = -156.
		soutoObj[0].GetComponent<RectTransform>().sizeDelta = new Vector2 (0.0f, 96 *(float)siroo+76 - 1000);
	}
	void CreateCharaData(int id, int lv, int se, int ki, int sy) {
		CharacterData data = new CharacterData();
		data.id = id;
		data.lv = lv;
		data.se = se;
		data.ki = ki;
		data.sy = sy;
		_charaDataList.Add(data);
	}
}

/// <summary>
/// Holds one character's id and four stats, copied from datakyara so they can be sorted.
/// </summary>
public class CharacterData {
	public int id;
	public int lv;
	public int se;
	public int ki;
	public int sy;
}
