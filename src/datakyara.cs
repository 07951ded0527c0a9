/*
 * Holds per-character state in 49-slot public static parallel arrays, together with the routines
 * that persist it and derive values from it. DataBase fills the base values QSE, QKI and QSY plus
 * names and skill texts. LvSet combines a slot's level with those base values to produce SE, KI
 * and SY, so DataBase must run first. LV, EXP, JYO and HAKE move to and from PlayerPrefs one slot
 * at a time, under keys made of a prefix plus the index. Expkeisann adds experience, levels up
 * through HituyouExp, saves, and reruns LvSet; kyarasousuu summarizes the levelled slots.
 */
using UnityEngine;

public class datakyara : MonoBehaviour {

	public static string[] NAME = new string[49];
	public static int[] QSE = new int[49];
	public static int[] QKI = new int[49];
	public static int[] QSY = new int[49];
	/// <summary>
	/// Expkeisann sets these to the slot's level before and after its latest gain.
	/// </summary>
	public static int Lvmae;
	public static int Lvato;
	public static int LVhosei;

	/// <summary>
	/// LV and EXP mirror the PlayerPrefs keys "kyaraLv" and "kyaraExp" followed by the slot index.
	/// A slot with no stored key loads as 0.
	/// </summary>
	public static int[] LV = new int[49];
	public static int[] EXP = new int[49];

	public static int[] SE = new int[49];
	public static int[] KI = new int[49];
	public static int[] SY = new int[49];

	public static int[] JYO = new int[49];

	public static string[] Skil1 = new string[49];
	public static string[] Skil2 = new string[49];
	public static string[] Skil3 = new string[49];


	public static int[] HAKE = new int[49];
	

	/// <summary>
	/// These are outputs of kyarasousuu and change only when it runs.
	/// </summary>
	public static int kyarakei;
	public static int kyarakeiLV;
	public static float konpu;

	public static void LvLoad (int HI) {
		LV [HI] = PlayerPrefs.GetInt ("kyaraLv" + HI, 0);
	}
	
	public static void LvSave (int HI) {
		PlayerPrefs.SetInt ("kyaraLv" + HI, LV [HI]);
		LV [HI] = PlayerPrefs.GetInt ("kyaraLv" + HI);
	}
	public static void ExpLoad (int HI) {
		EXP [HI] = PlayerPrefs.GetInt ("kyaraExp" + HI);
	}
	
	public static void ExpSave (int HI) {
		PlayerPrefs.SetInt ("kyaraExp" + HI, EXP [HI]);
		EXP [HI] = PlayerPrefs.GetInt ("kyaraExp"+HI);
	}

	/// <summary>
	/// The factor is 1 + (LV − 1) × 0.1, applied to each base value and truncated. At LV 11 the
	/// factor is 2.0, so slot 1's QSE of 7 gives SE 14; at LV 0 the factor is 0.9. If DataBase has
	/// not run, the base arrays are still 0.
	/// </summary>
	public static void LvSet(int HI){
		float kezuru = 1f + (LV[HI] - 1) *0.1f;
		// Below level 200, slot 26 uses a smaller step per level: 0.05 under 100, 0.065 from 100
		// and 0.08 from 150. At 200 and above it falls back to 0.1. At LV 21, for example, slot 26
		// gets a factor of 2.0 (QSY 135 becomes 270), while other slots get 3.0.
		if(HI == 26 && LV[26] < 200){
			if(HI == 26 && 150 <= LV[26]){
				kezuru = 1f + (LV[26] - 1) *0.08f;
			}else if (HI == 26 && 100 <= LV[26]) {
				kezuru = 1f + (LV[26] - 1) * 0.065f;
			}else{
				kezuru = 1f + (LV[26] - 1) *0.05f;
			}
		}
		SE[HI] = (int)(QSE[HI] * kezuru);
		KI[HI] = (int)(QKI[HI] * kezuru);
		SY[HI] = (int)(QSY[HI] * kezuru);
	}

	 public static void JLoad (int HI) {
		JYO [HI] = PlayerPrefs.GetInt ("kyaraJYO" + HI);
	}
	
	public static void JSave (int HI) {
		PlayerPrefs.SetInt ("kyaraJYO" + HI, JYO [HI]);
		JYO [HI] = PlayerPrefs.GetInt ("kyaraJYO"+HI);
	}

	public static void HAKELoad (int HI) {
		HAKE [HI] = PlayerPrefs.GetInt ("kyaraHAKE" + HI);
	}

	public static void HAKESave (int HI) {
		PlayerPrefs.SetInt ("kyaraHAKE" + HI, HAKE [HI]);
		HAKE [HI] = PlayerPrefs.GetInt ("kyaraHAKE"+HI);
	}

	/// <summary>
	/// HI here indexes datahakenn.Hkuria, which has 40 slots rather than 49.
	/// </summary>
	public static void HkennkuriasuuLoad (int HI) {
		datahakenn.Hkuria [HI] = PlayerPrefs.GetInt ("HkuriaPP" + HI);
	}
	
	public static void HkennkuriasuuSave (int HI) {
		PlayerPrefs.SetInt ("HkuriaPP" + HI, datahakenn.Hkuria [HI]);
		datahakenn.Hkuria [HI] = PlayerPrefs.GetInt ("HkuriaPP"+HI);
	}

	public static void BatorukuriasuuLoad (int HI) {
		databatoru.Bkuria [HI] = PlayerPrefs.GetInt ("BkuriaPP" + HI);
	}
	
	public static void BatorukuriasuuSave (int HI) {
		PlayerPrefs.SetInt ("BkuriaPP" + HI, databatoru.Bkuria [HI]);
		databatoru.Bkuria [HI] = PlayerPrefs.GetInt ("BkuriaPP"+HI);
	}

	public static int hituExp;
	/// <summary>
	/// The result goes into the shared field hituExp rather than being returned. It is (LV² + 10) ×
	/// keisuu, with keisuu rising from 1 below level 300 to 30 from level 900. LV 10 needs 110, and
	/// LV 300 needs (90000 + 10) × 2 = 180020.
	/// </summary>
	public static void HituyouExp (int HI) {
		int keisuu;
		if(LV[HI] >= 900){
			keisuu = 30;
		}else if(LV[HI] >= 800){
			keisuu = 20;
		}else if(LV[HI] >= 700){
			keisuu = 10;
		}else if(LV[HI] >= 600){
			keisuu = 7;
		}else if(LV[HI] >= 500){
			keisuu = 4;
		}else if(LV[HI] >= 400){
			keisuu = 3;
		}else if(LV[HI] >= 300){
			keisuu = 2;
		}else{
			keisuu = 1; 
		}
		// Slot 26 replaces the tier with 1 below 800, 2 from 800 and 50 from 900.
		if(HI == 26){
			if(LV[HI] >= 900){
				keisuu = 50;
			}else if(LV[HI] >= 800){
				keisuu = 2;
			}else if(LV[HI] >= 700){
				keisuu = 1;
			}else if(LV[HI] >= 600){
				keisuu = 1;
			}else if(LV[HI] >= 500){
				keisuu = 1;
			}else if(LV[HI] >= 400){
				keisuu = 1;
			}else if(LV[HI] >= 300){
				keisuu = 1;
			}else{
				keisuu = 1; 
			}
			
		}
		hituExp = (LV[HI] * LV[HI] + 10) * keisuu;
	}

	/// <summary>
	/// HI2 is the experience added to slot HI. At level 99 or 999 the method returns before adding
	/// anything, saving or running LvSet, which leaves Lvmae equal to Lvato.
	/// </summary>
	public static void Expkeisann (int HI, int HI2) {
		Lvmae = LV [HI];
		Lvato = LV [HI];
		if(LV [HI] == 99 || LV [HI] == 999)
		return;
		EXP [HI] = EXP [HI] + HI2;
		HituyouExp(HI);
		// Each pass spends one level's requirement and recomputes it for the new level, so one
		// large gain can add several levels. Example: starting at LV 1 with EXP 0 and gaining 25,
		// the loop spends 11 (LV 2, EXP 14), then 14 (LV 3, EXP 0), and cannot reach 19, so Lvmae
		// is 1 and Lvato is 3.
		while (hituExp <= EXP [HI]) {
			EXP [HI] = EXP [HI] - hituExp;
			LV [HI] = LV [HI] + 1;
			Lvato = LV [HI];
			HituyouExp(HI);
			// LV rises one step at a time, so a slot below 99 always stops at 99 with EXP cleared.
			// The 999 stop only applies to a level that was already above 99.
			if(LV [HI] == 99 || LV [HI] == 999){
				EXP [HI] = 0;
				break;
			}
		}
		// Saving and then running LvSet leaves the stored level, the stored experience and SE, KI
		// and SY all based on the new level.
		LvSave (HI);
		ExpSave (HI);
		LvSet(HI);
	}

	public static void DataBase () {
		// Every slot first gets placeholder base values of j, 2j and 3j, Skil1 "No", and empty
		// Skil2 and Skil3. NAME is replaced only when it is null, so a name that is already set
		// survives. Slot 0 keeps these placeholders, and slots 1 to 12 keep Skil1 "No".
		for(int j = 0; j <= 48; j ++){
		QSE[j] = j;
		QKI[j] = 2 * j;
		QSY[j] = 3 * j;
		Skil1 [j] = "No";
		Skil2 [j] = string.Empty;
		Skil3 [j] = string.Empty;

			if(NAME[j] == null){
				NAME [j] = "No Data";
			}

		}
		// Slots 1 to 48 overwrite the base values and names, and slots 13 onward also set Skil1
		// and Skil2; Skil3 stays empty for every slot. DataBase leaves LV, EXP, SE, KI and SY
		// untouched, so LvSet has to be rerun for the new base values to show up.
		int i = 1;
		NAME [i] = "クロちゃん";
		QSE [i] = 7;
		QKI [i] = 6;
		QSY [i] = 1;
		
		i = 2;
		NAME [i] = "火グマ";
		QSE [i] = 10;
		QKI [i] = 2;
		QSY [i] = 3;
		
		i = 3;
		NAME [i] = "シロちゃん";
		QSE [i] = 6;
		QKI [i] = 7;
		QSY [i] = 1;
		
		i = 4;
		NAME [i] = "イルカライダー";
		QSE [i] = 8;
		QKI [i] = 9;
		QSY [i] = 2;
		
		i = 5;
		NAME [i] = "ぱんだこぞう";
		QSE [i] = 6;
		QKI [i] = 10;
		QSY [i] = 1;

		i = 6;
		NAME [i] = "ウリのすけ";
		QSE [i] = 7;
		QKI [i] = 8;
		QSY [i] = 1;

		i = 7;
		NAME [i] = "ウサギガール";
		QSE [i] = 12;
		QKI [i] = 8;
		QSY [i] = 5;
		
		i = 8;
		NAME [i] = "オニジェット";
		QSE [i] = 15;
		QKI [i] = 3;
		QSY [i] = 8;
		
		i = 9;
		NAME [i] = "泣き虫エルフ";
		QSE [i] = 8;
		QKI [i] = 14;
		QSY [i] = 4;

		i = 10;
		NAME [i] = "ぷっつんプリン";
		QSE [i] = 14;
		QKI [i] = 10;
		QSY [i] = 7;

		i = 11;
		NAME [i] = "丸出しちゃん";
		QSE [i] = 10;
		QKI [i] = 10;
		QSY [i] = 3;

		i = 12;
		NAME [i] = "けものシーフ";
		QSE [i] = 7;
		QKI [i] = 16;
		QSY [i] = 4;
		
		i = 13;
		NAME [i] = "デスアーム";
		QSE [i] = 15;
		QKI [i] = 8;
		QSY [i] = 13;
		Skil1 [i] = "狂戦士";
		Skil2 [i] = "攻撃が必ずクリティカルになるが、敵からの攻撃も必ずクリティカルになる。";
		
		i = 14;
		NAME [i] = "ネコ将軍";
		QSE [i] = 20;
		QKI [i] = 14;
		QSY [i] = 7;
		Skil1 [i] = "正面突貫";
		Skil2 [i] = "必ず正面の敵を攻撃する。正面に敵がいない場合は右隣りを攻撃する。";
		
		i = 15;
		NAME [i] = "ウラメイシ";
		QSE [i] = 16;
		QKI [i] = 19;
		QSY [i] = 7;
		Skil1 [i] = "弱点克服";
		Skil2 [i] = "弱点属性の攻撃を受けても通常ダメージになる";
		
		i = 16;
		NAME [i] = "アラシャーク";
		QSE [i] = 12;
		QKI [i] = 15;
		QSY [i] = 22;
		Skil1 [i] = "水属性強化";
		Skil2 [i] = "チームの水属性モンスターの攻撃力を1.2倍にする";
		
		i = 17;
		NAME [i] = "ドワッフー";
		QSE [i] = 14;
		QKI [i] = 20;
		QSY [i] = 8;
		Skil1 [i] = "正面引き付け";
		Skil2 [i] = "正面の敵から必ず攻撃のターゲットにされる。";
		
		i = 18;
		NAME [i] = "まものマスター";
		QSE [i] = 15;
		QKI [i] = 15;
		QSY [i] = 9;
		Skil1 [i] = "まものフレンズ";
		Skil2 [i] = "戦闘後ランダムでＮ＋以下の敵モンスターをドロップする。";

		i = 19;
		NAME [i] = "ハピハーピー";
		QSE [i] = 20;
		QKI [i] = 25;
		QSY [i] = 17;
		Skil1 [i] = "クリティカル支援";
		Skil2 [i] = "右隣の味方のクリティカル率を100％にする。";
		
		i = 20;
		NAME [i] = "炎を燃やす炎";
		QSE [i] = 29;
		QKI [i] = 19;
		QSY [i] = 18;
		Skil1 [i] = "同族キラー";
		Skil2 [i] = "同属性相手でも弱点扱いでダメージを与える。";
		
		i = 21;
		NAME [i] = "ボンファイター";
		QSE [i] = 24;
		QKI [i] = 26;
		QSY [i] = 15;
		Skil1 [i] = "弱点克服";
		Skil2 [i] = "弱点属性の攻撃を受けても通常ダメージになる";
		
		i = 22;
		NAME [i] = "雪の子";
		QSE [i] = 27;
		QKI [i] = 24;
		QSY [i] = 17;
		Skil1 [i] = "正面引き付け";
		Skil2 [i] = "正面の敵から必ず攻撃のターゲットにされる。";
		
		i = 23;
		NAME [i] = "パンダムスメ";
		QSE [i] = 25;
		QKI [i] = 23;
		QSY [i] = 12;
		Skil1 [i] = "正面突貫";
		Skil2 [i] = "必ず正面の敵を攻撃する。正面に敵がいない場合は右隣りを攻撃する。";
		
		i = 24;
		NAME [i] = "モフパーリー";
		QSE [i] = 23;
		QKI [i] = 29;
		QSY [i] = 25;
		Skil1 [i] = "木属性強化";
		Skil2 [i] = "チームの木属性モンスターの攻撃力を1.2倍にする";
		
		i = 25;
		NAME [i] = "爆裂ハンド";
		QSE [i] = 32;
		QKI [i] = 32;
		QSY [i] = 51;
		Skil1 [i] = "火属性強化";
		Skil2 [i] = "チームの火属性モンスターの攻撃力を1.2倍にする";

		i = 26;
		NAME [i] = "のじゃおじ";
		QSE [i] = 30;
		QKI [i] = 39;
		QSY [i] = 135;
		Skil1 [i] = "世知辛いのじゃー";
		Skil2 [i] = "味方全員のクリティカル率を\n100％にする";
		
		i = 27;
		NAME [i] = "アゲポニー";
		QSE [i] = 30;
		QKI [i] = 34;
		QSY [i] = 38;
		Skil1 [i] = "狂戦士";
		Skil2 [i] = "攻撃が必ずクリティカルになるが、敵からの攻撃も必ずクリティカルになる。";
		
		i = 28;
		NAME [i] = "きゅうり狂";
		QSE [i] = 39;
		QKI [i] = 37;
		QSY [i] = 32;
		Skil1 [i] = "弱点克服";
		Skil2 [i] = "弱点属性の攻撃を受けても通常ダメージになる";
		
		i = 29;
		NAME [i] = "ハートブレイク";
		QSE [i] = 37;
		QKI [i] = 35;
		QSY [i] = 30;
		Skil1 [i] = "同族キラー";
		Skil2 [i] = "同属性相手でも弱点扱いでダメージを与える。";
		
		i = 30;
		NAME [i] = "カキガキ";
		QSE [i] = 32;
		QKI [i] = 41;
		QSY [i] = 34;
		Skil1 [i] = "まものフレンズ改";
		Skil2 [i] = "戦闘後ランダムでＲ＋以下の敵モンスターをドロップする。";
		
		i = 31;
		NAME [i] = "デスサンタ";
		QSE [i] = 58;
		QKI [i] = 32;
		QSY [i] = 83;
		Skil1 [i] = "狂戦士";
		Skil2 [i] = "攻撃が必ずクリティカルになるが、敵からの攻撃も必ずクリティカルになる。";
		
		i = 32;
		NAME [i] = "サっちゃん";
		QSE [i] = 52;
		QKI [i] = 59;
		QSY [i] = 62;
		Skil1 [i] = "正面引き付け";
		Skil2 [i] = "正面の敵から必ず攻撃のターゲットにされる。";
		
		i = 33;
		NAME [i] = "ワンダーギャル";
		QSE [i] = 32;
		QKI [i] = 56;
		QSY [i] = 158;
		Skil1 [i] = "戦闘激化・水";
		Skil2 [i] = "チームの水属性モンスターの攻撃力を1.5倍にする";
		
		i = 34;
		NAME [i] = "マエガニ";
		QSE [i] = 61;
		QKI [i] = 51;
		QSY [i] = 63;
		Skil1 [i] = "正面突貫";
		Skil2 [i] = "必ず正面の敵を攻撃する。正面に敵がいない場合は右隣りを攻撃する。";
		
		i = 35;
		NAME [i] = "コトネ・モク";
		QSE [i] = 49;
		QKI [i] = 62;
		QSY [i] = 59;
		Skil1 [i] = "クリティカル支援";
		Skil2 [i] = "右隣の味方のクリティカル率を100％にする。";
		
		i = 36;
		NAME [i] = "イニシエドール";
		QSE [i] = 56;
		QKI [i] = 54;
		QSY [i] = 65;
		Skil1 [i] = "弱点克服";
		Skil2 [i] = "弱点属性の攻撃を受けても通常ダメージになる";
		
		i = 37;
		NAME [i] = "ヘビーサー";
		QSE [i] = 78;
		QKI [i] = 83;
		QSY [i] = 135;
		Skil1 [i] = "クリティカル支援";
		Skil2 [i] = "右隣の味方のクリティカル率を100％にする。";
		
		i = 38;
		NAME [i] = "カメスレイヤー";
		QSE [i] = 96;
		QKI [i] = 68;
		QSY [i] = 148;
		Skil1 [i] = "正面突貫";
		Skil2 [i] = "必ず正面の敵を攻撃する。正面に敵がいない場合は右隣りを攻撃する。";
		
		i = 39;
		NAME [i] = "ハイカライカ";
		QSE [i] = 84;
		QKI [i] = 85;
		QSY [i] = 129;
		Skil1 [i] = "正面引き付け";
		Skil2 [i] = "正面の敵から必ず攻撃のターゲットにされる。";
		
		i = 40;
		NAME [i] = "シーキング";
		QSE [i] = 71;
		QKI [i] = 92;
		QSY [i] = 120;
		Skil1 [i] = "真・まものフレンズ改";
		Skil2 [i] = "戦闘後ランダムでＳＲ＋以下の敵モンスターをドロップする。";

		i = 41;
		NAME [i] = "テングガール";
		QSE [i] = 47;
		QKI [i] = 94;
		QSY [i] = 350;
		Skil1 [i] = "戦闘激化・木";
		Skil2 [i] = "チームの木属性モンスターの攻撃力を1.5倍にする";

		
		i = 42;
		NAME [i] = "ドラハーフ";
		QSE [i] = 91;
		QKI [i] = 79;
		QSY [i] = 115;
		Skil1 [i] = "弱点克服";
		Skil2 [i] = "弱点属性の攻撃を受けても通常ダメージになる";
		
		i = 43;
		NAME [i] = "ヒミコ";
		QSE [i] = 75;
		QKI [i] = 117;
		QSY [i] = 1021;
		Skil1 [i] = "戦闘激化・火";
		Skil2 [i] = "チームの火属性モンスターの攻撃力を1.5倍にする";
		
		i = 44;
		NAME [i] = "ドンドラゴン";
		QSE [i] = 145;
		QKI [i] = 87;
		QSY [i] = 568;
		Skil1 [i] = "弱点克服";
		Skil2 [i] = "弱点属性の攻撃を受けても通常ダメージになる";
		
		i = 45;
		NAME [i] = "スノークイーン";
		QSE [i] = 124;
		QKI [i] = 123;
		QSY [i] = 512;
		Skil1 [i] = "同族キラー";
		Skil2 [i] = "同属性相手でも弱点扱いでダメージを与える。";
		
		i = 46;
		NAME [i] = "ヘッドブレイク";
		QSE [i] = 118;
		QKI [i] = 148;
		QSY [i] = 404;
		Skil1 [i] = "正面引き付け";
		Skil2 [i] = "正面の敵から必ず攻撃のターゲットにされる。";
		
		i = 47;
		NAME [i] = "邪王クロコ";
		QSE [i] = 124;
		QKI [i] = 108;
		QSY [i] = 512;
		Skil1 [i] = "狂戦士";
		Skil2 [i] = "攻撃が必ずクリティカルになるが、敵からの攻撃も必ずクリティカルになる。";
		
		i = 48;
		NAME [i] = "天真シロナ";
		QSE [i] = 129;
		QKI [i] = 134;
		QSY [i] = 368;
		Skil1 [i] = "正面突貫";
		Skil2 [i] = "必ず正面の敵を攻撃する。正面に敵がいない場合は右隣りを攻撃する。";
	}

	public static void kyarasute () {
	}

	void Update () {
	
	}

	/// <summary>
	/// Counts the slots from 0 through menubutton.SaidaiKyara inclusive whose LV is at least 1, and
	/// totals their levels. konpu is computed with integer division before being stored as a float.
	/// For example, 7 levelled slots with SaidaiKyara 48 give 700 / 48 = 14, stored as 14.0.
	/// </summary>
	public static void kyarasousuu () {
		kyarakei = 0;
		kyarakeiLV = 0;
		for (int i = 0; i <= menubutton.SaidaiKyara; i++) {
			if(LV[i] >= 1){
				kyarakei ++;
				kyarakeiLV += LV[i];
			}
		}
		konpu = kyarakei * 100 / menubutton.SaidaiKyara;
	}
}
