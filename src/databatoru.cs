using UnityEngine;

/// <summary>
/// Static stage table of 200 slots, indexed by stage number: 1 to 100 the ten areas, 101 to 139
/// the rarity tracks (three stages each), 141 to 199 the three trial tracks. Bkuria is loaded and
/// saved through datakyara.BatorukuriasuuLoad/Save.
/// </summary>
public class databatoru : MonoBehaviour {

	public static int[] Bkuria = new int[200];
	public static string[] Bname = new string[200];
	public static int[] Next = new int[200];
	public static int[] Bteki1 = new int[200];
	public static int[] Bteki2 = new int[200];
	public static int[] Bteki3 = new int[200];
	public static int[] Blv = new int[200];

	public static void BatoruData (){
		string[] tiiki = {"センセーの家周辺", "ノンビリ街", "サムイ村", "忘却の森", "ホットシティ", "アイスフィールド", "果ての村", "消滅都市", "ラストヘブン", ""};
		int b;
		int s;
		for(int i = 1; i <= 199; i ++){
			// b is the band of six staff the enemies come from, s the step within it.
			if(i <= 100){
				Bname [i] = tiiki [(i - 1) / 10] + " " + ((i - 1) % 10 + 1);
				b = (i - 1) / 20;
				s = (i - 1) % 3;
				Blv [i] = i;
			}else if(i < 140){
				Bname [i] = "レア限定 " + ((i - 101) / 3 + 1) + "-" + ((i - 101) % 3 + 1);
				b = (i - 101) / 3 % 8;
				s = (i - 101) % 3;
				Blv [i] = (i - 100) * 5;
			}else{
				Bname [i] = "解放試験 " + ((i - 140) / 20 + 1) + "-" + (i - 140) % 20;
				b = (i - 140) / 20 + 3;
				s = (i - 140) % 3;
				Blv [i] = 50 + (i - 140) * 5;
			}
			// The first enemy is the drop, always an odd id, so never staff 26.
			Bteki1 [i] = b * 6 + s * 2 + 1;
			Bteki2 [i] = Bteki1 [i] + 1;
			Bteki3 [i] = b * 6 + (s * 2 + 2) % 6 + 1;
			Next [i] = 0;
		}
		for(int i = 10; i <= 100; i += 10){
			Next [i] = 1;
		}
		for(int i = 103; i <= 139; i += 3){
			Next [i] = 1;
		}
		Next [159] = 1;
		Next [179] = 1;
		Next [199] = 1;
	}
}
