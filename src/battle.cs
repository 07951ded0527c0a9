using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The fight. menubutton.batokaisi sets BatoNow 1; the fight is computed here in LateUpdate, after
/// menubutton has seen 1 and opened the battle layer, and the result waits (BatoNow 2) for a tap.
/// The tap gives 13 when a staff dropped (menubutton recruits it, then sets 15 once it is viewed),
/// else 99; at 15 a tap gives 99, and menubutton closes the battle.
/// </summary>
public class battle : MonoBehaviour
{
	public static int BatoId;
	public static int BatoNow;
	public static int Bsyouhai;
	public static int EnaNow;
	public static int MaxDame;
	public static int SouDameMikata;
	public static int TekiDoro;
	public static float ena10 = 1f;

	public Text syouhaitext;
	public Text dametext;
	public Text exptext;

	void LateUpdate()
	{
		if (BatoNow == 1)
		{
			tatakau();
			BatoNow = 2;
		}
		else if (BatoNow == 2 && Input.GetMouseButtonDown(0))
		{
			if (TekiDoro >= 1)
			{
				BatoNow = 13;
			}
			else
			{
				BatoNow = 99;
			}
		}
		else if (BatoNow == 15 && Input.GetMouseButtonDown(0))
		{
			BatoNow = 99;
		}
	}

	/// <summary>
	/// The team's SE total times ena10 against the enemies' SE at the stage level (the same scaling
	/// kyarasyousai shows through tekilvhosei); the damage has to reach it.
	/// </summary>
	void tatakau()
	{
		int offset = (menubutton.batotagu - 1) * 3;
		int mikata = 0;
		for (int i = 1 + offset; i <= 3 + offset; i++)
		{
			mikata += datakyara.SE[menubutton.bato[i]];
		}
		SouDameMikata = (int)(mikata * ena10);
		float hosei = 1f + (databatoru.Blv[BatoId] - 1) * 0.1f;
		int teki = (int)(datakyara.QSE[databatoru.Bteki1[BatoId]] * hosei) + (int)(datakyara.QSE[databatoru.Bteki2[BatoId]] * hosei) + (int)(datakyara.QSE[databatoru.Bteki3[BatoId]] * hosei);
		dametext.text = "与えたダメージ：" + SouDameMikata + " / " + teki;
		if (SouDameMikata < teki)
		{
			Bsyouhai = 0;
			syouhaitext.text = "敗北…";
			exptext.text = "EXP：0";
			return;
		}
		Bsyouhai = 1;
		syouhaitext.text = "勝利！";
		databatoru.Bkuria[BatoId]++;
		datakyara.BatorukuriasuuSave(BatoId);
		if (databatoru.Bkuria[BatoId] == 1)
		{
			TekiDoro = databatoru.Bteki1[BatoId];
		}
		jisseki.battlezenn++;
		PlayerPrefs.SetInt("battlezennPP", jisseki.battlezenn);
		if (SouDameMikata > MaxDame)
		{
			MaxDame = SouDameMikata;
			PlayerPrefs.SetInt("MaxDamePP", MaxDame);
		}
		// The exp is the enemies' strength, ten times with the daily boost, which a win uses up.
		int exp = teki;
		if (menubutton.ExpNow == 1)
		{
			exp = exp * 10;
			menubutton.ExpNow = 0;
			PlayerPrefs.SetInt("ExpNowPP", menubutton.ExpNow);
		}
		exptext.text = "EXP：" + exp;
		for (int i = 1 + offset; i <= 3 + offset; i++)
		{
			if (menubutton.bato[i] > 0)
			{
				datakyara.Expkeisann(menubutton.bato[i], exp);
				exptext.text += "\n" + datakyara.NAME[menubutton.bato[i]] + " ＬＶ:" + datakyara.Lvmae + " → " + datakyara.Lvato;
			}
		}
	}
}
