/*
 * While the first button is held, each frame shows okuhyouji and fills byousokuText with suuji's
 * per-second gains and the points needed for the next rank. Otherwise the panel is hidden.
 * okuhyouji2 follows the second button the same way.
 */
using UnityEngine;
using UnityEngine.UI;

public class osippa : MonoBehaviour {
	public GameObject okuhyouji;
	public GameObject okuhyouji2;
	private bool push;
	private bool push2;
	public Text[] byousokuText;


	public void PushDown(){
		push = true;
	}
	public void PushUp(){
		push = false;
	}
	public void PushDown2(){
		push2 = true;
	}
	public void PushUp2(){
		push2 = false;
	}
	// Update is called once per frame
	void Update () {
		if (push) {
			okuhyouji.SetActive(true);
			byousokuText[0].text = "毎秒 +" + suuji.meiseia;
			byousokuText[1].text = "毎秒 +" + suuji.sikinna;
			byousokuText[2].text = "毎秒 +" + suuji.tikea;
			byousokuText[3].text = "毎秒 +" + suuji.enajia;
			// Recomputes suuji.Rnext from the current rank, so the Next line is correct even
			// before suuji refreshes it.
			suuji.NextRannku();
			byousokuText[4].text = "Next:" + suuji.Rnext.ToString("N0");
		}else {
			okuhyouji.SetActive(false);
		}

		if (push2) {
			okuhyouji2.SetActive(true);
		}else {
			okuhyouji2.SetActive(false);
		}
	}
}
