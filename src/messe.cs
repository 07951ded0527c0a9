/*
 * Fills the two speech lines kyarasyousai.me and me2 for a character id: a greeting, a success, a
 * failure or a first meeting. Each one opens with that character's NAME.
 */
using UnityEngine;

public class messe : MonoBehaviour {

	public static void kannbannmesse (int id) {
		kyarasyousai.me = datakyara.NAME[id] + "です！";
		kyarasyousai.me2 = "今日もがんばりましょう！";
	}

	public static void seikoumesse (int id) {
		kyarasyousai.me = datakyara.NAME[id] + "、ただいま戻りました！";
		kyarasyousai.me2 = "お仕事は成功です！";
	}

	public static void sippaimesse (int id) {
		kyarasyousai.me = datakyara.NAME[id] + "、ただいま戻りました…";
		kyarasyousai.me2 = "お仕事は失敗しちゃいました…";
	}

	public static void toujyoumesse (int id) {
		kyarasyousai.me = "はじめまして、" + datakyara.NAME[id] + "です！";
		kyarasyousai.me2 = "よろしくお願いします！";
	}
}
