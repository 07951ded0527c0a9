/*
 * Builds a table of 40 entries held in public static parallel arrays, all indexed by entry number.
 * HakennData first gives every entry default values and then writes fixed values into entries 0 to
 * 20 and 39. It then scales the numeric fields of entries 0 to 20 by menubutton.Guredo, so it must
 * run after Guredo holds its current value. Every scaled field is reassigned from a literal before
 * scaling, so calling it again rebuilds the table instead of compounding earlier results. Hkuria
 * is never written here; datakyara loads and saves it.
 */
using UnityEngine;
using UnityEngine.UI;

public class datahakenn : MonoBehaviour {

	/// <summary>
	/// HakennData never touches Hkuria, so its values survive a rebuild;
	/// datakyara.HkennkuriasuuLoad and HkennkuriasuuSave move them to and from PlayerPrefs.
	/// </summary>
	public static int[] Hkuria = new int[40];
	public static string[] Hname = new string[40];
	public static string[] Hsetumei = new string[40];
	/// <summary>
	/// HtimeM is display text, and Htime holds the same duration in seconds (entry 12 pairs 1800
	/// with a 30-minute label). Neither is derived from the other, so the two must be edited
	/// together.
	/// </summary>
	public static string[] HtimeM = new string[40];
	public static int[] Htime = new int[40];
	public static int[] Hnanndo = new int[40];
	public static int[] Hsyoumou = new int[40];
	public static int[] Hhiritu = new int[40];
	public static int[] Hsikinn = new int[40];
	public static int[] Htike = new int[40];
	public static int[] Hena = new int[40];
	/// <summary>
	/// Hhi, Hmizu and Hki default to 1. Entries 7, 9, 16, 17 and 18 each set two of the three to 0,
	/// which leaves exactly one of them at 1.
	/// </summary>
	public static int[] Hhi = new int[40];
	public static int[] Hmizu = new int[40];
	public static int[] Hki = new int[40];
	public static void HakennData (){
		// The defaults go into all 40 entries first. Entries 21 to 38 get no values of their own
		// and lie outside every scaling loop, so they keep exactly these values. The loop also
		// resets Hhi, Hmizu and Hki to 1 on every call.
		for(int j = 0; j <= 39; j ++){
			Hname [j] = "お仕事";
		Hsetumei [j] = "超イカした仕事です！";
		HtimeM [j] = "10分";
		Htime [j] = 600;
		Hnanndo [j] = 1;
		Hsyoumou [j] = 20;
		Hhiritu [j] = 6;
		Hsikinn [j] = 100;
		Htike [j] = 1;
		Hena [j] = 50;
		Hhi [j] = 1;
			Hmizu [j] = 1;
		Hki [j] = 1;
		}

		int i = 0;
			Hname [i] = "お仕事";
			Hsetumei [i] = "超イカした仕事です！";
			HtimeM [i] = "10分";
			Htime [i] = 600;
			Hnanndo [i] = 1;
			Hsyoumou [i] = 20;
			Hhiritu [i] = 6;
		Hsikinn [i] = 100;
			Htike [i] = 1;
			Hena [i] = 50;
		i = 1;
			Hname [i] = "たんぽぽ摘み";
			Hsetumei [i] = "たんぽぽを摘むだけの簡単なお仕事です";
			HtimeM [i] = "10秒";
			Htime [i] = 10;
			Hnanndo [i] = 1;
			Hsyoumou [i] = 10;
			Hhiritu [i] = 5;
			Hsikinn [i] = 10;
			Htike [i] = 0;
			Hena [i] = 10;
		i = 2;
			Hname [i] = "庭の草むしり";
			Hsetumei [i] = "草むしりをしてお庭をすっきりさせてください。";
			HtimeM [i] = "20秒";
			Htime [i] = 20;
			Hnanndo [i] = 2;
			Hsyoumou [i] = 20;
			Hhiritu [i] = 5;
			Hsikinn [i] = 50;
			Htike [i] = 0;
			Hena [i] = 20;
		i = 3;
			Hname [i] = "配達のお仕事";
			Hsetumei [i] = "軽い荷物をお運びしていただきます。";
			HtimeM [i] = "1分";
			Htime [i] = 60;
			Hnanndo [i] = 3;
			Hsyoumou [i] = 50;
			Hhiritu [i] = 5;
			Hsikinn [i] = 150;
			Htike [i] = 1;
			Hena [i] = 30;
		i = 4;
			Hname [i] = "お人形の修復";
			Hsetumei [i] = "求む！　手先の器用な方！";
			HtimeM [i] = "30秒";
			Htime [i] = 30;
			Hnanndo [i] = 5;
			Hsyoumou [i] = 50;
			Hhiritu [i] = 0;
			Hsikinn [i] = 200;
			Htike [i] = 0;
			Hena [i] = 40;
		i = 5;
			Hname [i] = "バトルアドバイザー";
			Hsetumei [i] = "バトル初心者に向けてみっちりアドバイス！";
			HtimeM [i] = "5分";
			Htime [i] = 300;
			Hnanndo [i] = 8;
			Hsyoumou [i] = 20;
			Hhiritu [i] = 10;
			Hsikinn [i] = 300;
			Htike [i] = 2;
			Hena [i] = 450;
		i = 6;
			Hname [i] = "エナジー収集";
			Hsetumei [i] = "配達用のエナジーを収集していただきます。";
			HtimeM [i] = "2分";
			Htime [i] = 120;
			Hnanndo [i] = 11;
			Hsyoumou [i] = 20;
			Hhiritu [i] = 5;
			Hsikinn [i] = 600;
			Htike [i] = 3;
			Hena [i] = 100;

		i = 7;
			Hname [i] = "ひんやり癒し";
			Hsetumei [i] = "水属性さんに冷やしてもらうお仕事です。";
			HtimeM [i] = "1分";
			Htime [i] = 60;
			Hnanndo [i] = 14;
			Hsyoumou [i] = 20;
			Hhiritu [i] = 5;
			Hsikinn [i] = 500;
			Htike [i] = 2;
			Hena [i] = 120;
			Hhi [i] = 0;
			Hki [i] = 0;
		i = 8;
			Hname [i] = "簡単お料理教室";
			Hsetumei [i] = "おいしい料理を振る舞っていただきます。";
			HtimeM [i] = "3分";
			Htime [i] = 180;
			Hnanndo [i] = 17;
			Hsyoumou [i] = 20;
			Hhiritu [i] = 0;
			Hsikinn [i] = 1000;
			Htike [i] = 6;
			Hena [i] = 260;

		i = 9;
			Hname [i] = "ガーデニング手伝い";
			Hsetumei [i] = "木の扱いの得意な方！　ぜひ庭仕事のお手伝いを！";
			HtimeM [i] = "1分";
			Htime [i] = 60;
			Hnanndo [i] = 21;
			Hsyoumou [i] = 20;
			Hhiritu [i] = 0;
			Hsikinn [i] = 800;
			Htike [i] = 4;
			Hena [i] = 140;
			Hhi [i] = 0;
			Hmizu [i] = 0;
		i = 10;
			Hname [i] = "特急エナジー配達";
			Hsetumei [i] = "激務！　エナジーを特急で配達するお仕事です。";
			HtimeM [i] = "5分";
			Htime [i] = 300;
			Hnanndo [i] = 25;
			Hsyoumou [i] = 20;
			Hhiritu [i] = 5;
			Hsikinn [i] = 1400;
			Htike [i] = 10;
			Hena [i] = 400;
		i = 11;
			Hname [i] = "本格お料理教室";
			Hsetumei [i] = "本格的にお料理の指導をしていただきます！";
			HtimeM [i] = "10分";
			Htime [i] = 600;
			Hnanndo [i] = 3;
			Hsyoumou [i] = 10;
			Hhiritu [i] = 0;
			Hsikinn [i] = 400;
			Htike [i] = 5;
			Hena [i] = 100;

		i = 12;
			Hname [i] = "一軒家の大掃除";
			Hsetumei [i] = "掃除好き求む！家をぴかぴかにするお仕事です";
			HtimeM [i] = "30分";
			Htime [i] = 1800;
			Hnanndo [i] = 5;
			Hsyoumou [i] = 20;
			Hhiritu [i] = 5;
			Hsikinn [i] = 1000;
			Htike [i] = 10;
			Hena [i] = 250;
		i = 13;
			Hname [i] = "社員研修トレーナー";
			Hsetumei [i] = "会社についての研修を行っていただきます";
			HtimeM [i] = "1時間";
			Htime [i] = 3600;
			Hnanndo [i] = 7;
			Hsyoumou [i] = 20;
			Hhiritu [i] = 0;
			Hsikinn [i] = 1500;
			Htike [i] = 13;
			Hena [i] = 400;
		i = 14;
			Hname [i] = "トレーニングコーチ";
			Hsetumei [i] = "マッスル！ 君の手でバトル勝者を育成せよ！";
			HtimeM [i] = "2時間";
			Htime [i] = 7200;
			Hnanndo [i] = 9;
			Hsyoumou [i] = 30;
			Hhiritu [i] = 10;
			Hsikinn [i] = 2500;
			Htike [i] = 25;
			Hena [i] = 600;

		i = 15;
			Hname [i] = "読み書きの家庭教師";
			Hsetumei [i] = "文字の読み書きをみっちり教えていただきます";
			HtimeM [i] = "4時間";
			Htime [i] = 14400;
			Hnanndo [i] = 12;
			Hsyoumou [i] = 20;
			Hhiritu [i] = 0;
			Hsikinn [i] = 5500;
			Htike [i] = 48;
			Hena [i] = 700;
		i = 16;
			Hname [i] = "ＢＢＱサポート";
			Hsetumei [i] = "ＢＢＱの火をおこしていただく係りです";
			HtimeM [i] = "6時間";
			Htime [i] = 21600;
			Hnanndo [i] = 14;
			Hsyoumou [i] = 30;
			Hhiritu [i] = 5;
			Hsikinn [i] = 8500;
			Htike [i] = 70;
			Hena [i] = 800;

			Hki [i] = 0;
			Hmizu [i] = 0;
		i = 17;
			Hname [i] = "上下水道の整備";
			Hsetumei [i] = "ご家庭に新鮮な水をお届けするためのお仕事です";
			HtimeM [i] = "8時間";
			Htime [i] = 28800;
			Hnanndo [i] = 16;
			Hsyoumou [i] = 30;
			Hhiritu [i] = 5;
			Hsikinn [i] = 11000;
			Htike [i] = 92;
			Hena [i] = 900;
			Hhi [i] = 0;
			Hki [i] = 0;
		i = 18;
			Hname [i] = "森のレンジャー";
			Hsetumei [i] = "山に木を植えて森を育てましょうぞ";
			HtimeM [i] = "10時間";
			Htime [i] = 36000;
			Hnanndo [i] = 18;
			Hsyoumou [i] = 30;
			Hhiritu [i] = 5;
			Hsikinn [i] = 13500;
			Htike [i] = 100;
			Hena [i] = 1000;
			Hhi [i] = 0; 
			Hmizu [i] = 0;

		i = 19;
			Hname [i] = "人類文明の研究発表";
			Hsetumei [i] = "人類文明を研究し、その成果を発表するお仕事です";
			HtimeM [i] = "12時間";
			Htime [i] = 43200;
			Hnanndo [i] = 22;
			Hsyoumou [i] = 40;
			Hhiritu [i] = 0;
			Hsikinn [i] = 16000;
			Htike [i] = 120;
			Hena [i] = 1200;
		i = 20;
			Hname [i] = "暗黒領域単独強行調査";
			Hsetumei [i] = "超危険！ 暗黒領域最深部へ踏み入っていただきます";
			HtimeM [i] = "24時間";
			Htime [i] = 86400;
			Hnanndo [i] = 26;
			Hsyoumou [i] = 100;
			Hhiritu [i] = 5;
			Hsikinn [i] = 30000;
			Htike [i] = 220;
			Hena [i] = 2000;

		// Scaling covers only entries 0 to 20, and only when Guredo is at least 1. Example with
		// Guredo 5 on entry 11: Hnanndo goes from 3 to 18 and Hsikinn from 400 to 8000. Htike goes
		// from 5 to 150 through the else branch, then to 300 through the factor 1 + 5 × 0.2. Hena
		// goes from 100 to 2500.
		if(menubutton.Guredo >= 1){
			for(i = 0; i <= 20; i ++){
				Hnanndo [i] = Hnanndo [i] + menubutton.Guredo * 3;
				Hsikinn [i] = Hsikinn [i] * (menubutton.Guredo *4);
				// The Htike multiplier is Guredo × 3 for Guredo 1, Guredo × 4 for 2, Guredo × 6
				// for 3 to 5, and Guredo × 10 for 6 and up. An entry whose Htike is 0 stays 0 at
				// this step.
				if(menubutton.Guredo == 1){
					Htike [i] = Htike [i] * (menubutton.Guredo * 3);
				}else if(menubutton.Guredo == 2){
					Htike [i] = Htike [i] * (menubutton.Guredo * 4);
				}else if(menubutton.Guredo >= 6){
					Htike [i] = Htike [i] * (menubutton.Guredo * 10);
				}else{
					Htike [i] = Htike [i] * (menubutton.Guredo * 6);
				}
				// Entries 0 to 10 have Guredo added to Htike, so one that started at 0 ends at
				// Guredo. Entries 11 to 20 are multiplied instead, and the int cast truncates the
				// result.
				if (i <= 10) {
					Htike [i] = Htike [i] + menubutton.Guredo;
				} else {
					Htike [i] = (int) (Htike [i] * (1f + menubutton.Guredo * 0.2f));
				}
				Hena [i] = Hena [i] * (menubutton.Guredo * 5);
				if(menubutton.Guredo >= 5 && i <= 10){
					Hena [i] = Hena [i] * 2;
				}
				// Entry 11 gets an extra 1.5 factor, truncated each time. In the Guredo 5 example,
				// Hsikinn goes from 8000 to 12000, Htike from 300 to 450 and Hena from 2500 to
				// 3750.
				if(i == 11){
					Hsikinn [i] = (int) (Hsikinn [i] * 1.5f);
					Htike [i] = (int) (Htike [i] * 1.5f);
					Hena [i] = (int) (Hena [i] * 1.5f);
				}
			}
		}
		// This step runs for every Guredo, including 0. With Guredo 0, entry 1 ends with Hsikinn
		// 20; in the Guredo 5 example, entry 11 ends at 24000.
		if(menubutton.Guredo >= 6){
			for(i = 0; i <= 20; i ++){
				Hsikinn [i] = Hsikinn [i] * 3;
			}
		}else{
			for(i = 0; i <= 20; i ++){
				Hsikinn [i] = Hsikinn [i] * 2;
			}
		}
		// Guredo 4 or 5 multiplies Htike by 1.5 with truncation (entry 11 in the example goes from
		// 450 to 675). Guredo 6 and up doubles it, and below 4 it is left unchanged.
		if(menubutton.Guredo >= 6){
			for(i = 0; i <= 20; i ++){
				Htike [i] = Htike [i] * 2;
			}
		}else if(menubutton.Guredo >= 4){
			for(i = 0; i <= 20; i ++){
				Htike [i] = (int) (Htike [i] * 1.5);
			}
		}

		// Entry 39 is set after all scaling, so none of its values depend on Guredo.
		i = 39;
		Hname [i] = "限界突破の旅";
		Hsetumei [i] = "超イカした仕事です！";
		HtimeM [i] = "3秒";
		Htime [i] = 3;
		Hnanndo [i] = 1;
		Hsyoumou [i] = 0;
		Hhiritu [i] = 0;
		Hsikinn [i] = 0;
		Htike [i] = 0;
		Hena [i] = 0;

	}
}
