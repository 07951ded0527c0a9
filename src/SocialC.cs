/*
 * Captures a screenshot and passes it to SocialConnector.Share with a message and URL text. The
 * message is chosen by the inspector-set id and built from static game state held in other
 * classes. Buttons call _share or _gameOverShare, which only start the coroutines. For id 2, iinn
 * and iinn2 must be set before sharing.
 */
using UnityEngine;
using SocialConnector;
using System.Collections;

public class SocialC : MonoBehaviour
{
	public int id;
	public GameObject button;
	public static string te;
	public static int iinn;
	public static int iinn2;

	string text;
	string URL;
	string URLi;
	string URLa;

	void Start()
	{
		URLi = "https://short.example/ios";
		URLa = "https://store.example/app";
		// Share overwrites this URL before it is used, and on other platforms it stays null.
		if(Application.platform == RuntimePlatform.Android)
		{
			URL = URLa;
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			URL = URLi;
		}
	}

	void Update()
	{
	}

	/// <summary>
	/// Uses the same file name passed to CaptureScreenshot, so the share attaches the latest
	/// capture.
	/// </summary>
	string imagePath { get { return Application.persistentDataPath + "/image.png"; } }

	public void _share()
	{
		StartCoroutine(Share());
	}

	public void _gameOverShare()
	{
		StartCoroutine(GameOverShare());
	}

	public IEnumerator Share()
	{
		logowait.AllWait = 1;
		se.toto[1] = 1;
		// The button is hidden for the captured frame and shown again after the frame ends, which
		// keeps it out of the screenshot.
		button.SetActive(false);
		Application.CaptureScreenshot("image.png");
		yield return new WaitForEndOfFrame();
		button.SetActive(true);
		URL = "\nios: https://short.example/ios \nAndroid: https://short.example/android \n #モンスターカンパニー ";
		// id 1 reports company totals, 2 a job result indexed by iinn and iinn2, 3 a battle win,
		// and 4 a newly joined character. Any other id keeps the text from the previous share.
		if(id == 1)
		{
			datakyara.kyarasousuu();
			text = "派遣会社経営SLG『モンスターカンパニー』経営報告！\nRank：" + suuji.rannku + " (★" + menubutton.Guredo + ")\n社員数：" + datakyara.kyarakei + "\n総売り上げ：" + jisseki.sikinnzenn;
		}
		else if (id == 2)
		{
			if(datahakenn.Hname[iinn2] == "限界突破の旅")
			{
				text = datakyara.NAME[iinn] + "が" + "『" + datahakenn.Hname[iinn2] + "』に成功したよ！\n" + "派遣した社員：" + datakyara.NAME[iinn] + "(Lv:" + datakyara.LV[iinn] + ")";
			}
			else
			{
				text = "『" + datahakenn.Hname[iinn2] + "』" + "のお仕事が成功したよ！\n" + "派遣した社員：" + datakyara.NAME[iinn] + "(Lv:" + datakyara.LV[iinn] + ")";
			}

		}
		else if (id == 3)
		{
			text = "『" + databatoru.Bname[battle.BatoId] + "』に勝利したよ！\n" + "与えたダメージ：" + battle.SouDameMikata;
		}
		else if (id == 4)
		{
			if(kyaraitirann.sentakuID == 26 && menubutton.ver == 1)
			{
				text = "初回特典で『" + datakyara.NAME[kyaraitirann.sentakuID] + "』が社員に加わったよ！";
			}
			else
			{
				text = "ガチャで『" + datakyara.NAME[kyaraitirann.sentakuID] + "』が社員に加わったよ！";
			}
		}

		// Waits one more second before sharing. logowait.AllWait stays 1 from the start of the
		// coroutine until the share call returns.
		yield return new WaitForSeconds(1);
		SocialConnector.SocialConnector.Share(text, URL, imagePath);
		logowait.AllWait = 0;
	}

	public IEnumerator GameOverShare()
	{
		Application.CaptureScreenshot("image.png");
		yield return new WaitForEndOfFrame();
		if (Application.platform == RuntimePlatform.Android)
		{
			text = "";
			URL = "";
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			text = "";
			URL = "";
		}
		yield return new WaitForSeconds(1);
		SocialConnector.SocialConnector.Share(text, URL, imagePath);
	}

}
