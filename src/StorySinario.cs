/*
 * Shows a story or the tutorial one line at a time in serifu, advancing on each mouse press while
 * MenuObj[15] is open and MenuObj[16] is not. It works through shared statics: Story.Sstart 2
 * starts a run, Story.no picks the lines (101 is the tutorial, other values index suto), and
 * menubutton.TyuutoNow tracks the tutorial step kept in prefs.
 */
using UnityEngine.UI;
using UnityEngine;


public class StorySinario : MonoBehaviour
{
	public static int me;
	public static int tikuA;
	public Text serifu;
	public GameObject tyuuendB;
	GameObject refObj = null;
	string[] bunn;

	// Tutorial (story 101). Step 2 opens the name dialog; syanameH then steps twice (TyuutoNow 1
	// and Story.no 101), so line 3 is passed over. The last line is step 194.
	string[] tyuu = {
		"ようこそ！ここはモンスター派遣会社だよ！",
		"今日からキミがこの会社の社長だよ！",
		"まずは会社の名前を決めてね！",
		"まずは会社の名前を決めてね！",
		"いい名前だね！",
		"社員を集めて、派遣やバトルで会社を大きくしていこう！",
		"準備ができたら「チュートリアル終了」を押してね！"
	};

	string[][] suto = {
		new string[] { "第0話　小さな事務所", "古いビルの一室に、小さな会社ができた。", "「さあ、今日から仕事を始めよう！」" },
		new string[] { "第1話　はじめての派遣", "最初の仕事は荷物運びだった。", "「思ったより楽しいかも！」" },
		new string[] { "第2話　にぎやかな朝", "社員が増えて、事務所がにぎやかになった。", "「席が足りないね……」" },
		new string[] { "第3話　バトル", "近くの拠点でバトルが始まった。", "「みんなで力を合わせよう！」" },
		new string[] { "第4話　うわさ", "会社のうわさが町に広がった。", "「名前、覚えてもらえたかな？」" },
		new string[] { "第5話　古い手紙", "倉庫の奥から古い手紙が見つかった。", "「これは……誰が書いたんだろう」" },
		new string[] { "第6話　訓練", "社員たちは訓練所で汗を流した。", "「もっと強くならなきゃ！」" },
		new string[] { "第7話　嵐の夜", "嵐の夜、みんなで事務所に泊まった。", "「こういうのも悪くないね」" },
		new string[] { "最終話　大きな仕事", "会社に大きな仕事の依頼が来た。", "「全員で行こう！」" },
		new string[] { "エピローグ　これから", "仕事を終えて、みんなで空を見上げた。", "「これからもよろしくね、社長！」" }
	};

	void Start()
	{
		refObj = GameObject.Find("ButtonController");
		tyuuendB.SetActive(false);
	}

	void Update()
	{
		menubutton cs = refObj.GetComponent<menubutton>();
		// Until the tutorial reaches 194 (or 999 later), any idle frame queues story 101.
		if (menubutton.TyuutoNow < 194 && Story.Sstart == 0)
		{
			Story.no = 101;
			Story.Sstart = 2;
		}
		// A closed panel while running marks a fresh run, which picks the lines, resets both
		// counters and opens the panel.
		if (Story.Sstart == 2 && !cs.MenuObj[15].activeSelf)
		{
			if (Story.no == 101)
			{
				bunn = tyuu;
			}
			else
			{
				bunn = suto[Story.no];
			}
			me = 0;
			tikuA = 0;
			menubutton.kikanntome = 1;
			FadeScript.rise = 1f;
			cs.MenuObj[15].SetActive(true);
		}
		else if (Story.Sstart == 2 && Input.GetMouseButtonDown(0) && !cs.MenuObj[16].activeSelf)
		{
			if (me < bunn.Length - 1)
			{
				me++;
				tikuA++;
				if (Story.no == 101 && tikuA == 2)
				{
					menubutton.TyuutoNow = 1;
					PlayerPrefs.SetInt("TyuutoNowPP", 1);
					cs.syanameB(1);
				}
				// With the seven tutorial lines this happens at me 6, and the end button then
				// shows below.
				if (Story.no == 101 && me == bunn.Length - 1)
				{
					menubutton.TyuutoNow = 194;
				}
			}
			else if (Story.no != 101)
			{
				menubutton.SutoNew[Story.no] = 1;
				PlayerPrefs.SetInt("SutoNewPP" + Story.no, 1);
				cs.sutoEnd();
			}
		}
		if (Story.Sstart == 2)
		{
			// Set every frame while running, so serifu always matches me.
			serifu.text = bunn[me];
		}
		// 194 is the last step, reached by playing or by a skip.
		if (menubutton.TyuutoNow == 194 && !tyuuendB.activeSelf)
		{
			tyuuendB.SetActive(true);
			PlayerPrefs.SetInt("TyuutoNowPP", 194);
		}
		// Story.tyuuend sets 999: the tutorial is over and closes to home.
		if (menubutton.TyuutoNow == 999 && tyuuendB.activeSelf)
		{
			tyuuendB.SetActive(false);
			PlayerPrefs.SetInt("TyuutoNowPP", 999);
			menubutton.kikanntome = 0;
			cs.buttonMain1();
		}
	}
}
