using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One stage button of the battle list (and of the pre-battle check). It takes stage idH + 1 when
/// made, and removes itself once idH is set to 999, which the scripts do whenever the list is left.
/// </summary>
public class batoitirann : MonoBehaviour
{
	public static int idH;
	int id;
	public Text[] bd;
	public Image[] tekiIcon;
	int[] teki = new int[3];

	void Awake()
	{
		id = idH + 1;
		teki[0] = databatoru.Bteki1[id];
		teki[1] = databatoru.Bteki2[id];
		teki[2] = databatoru.Bteki3[id];
		bd[0].text = databatoru.Bname[id];
		bd[1].text = "ＬＶ:" + databatoru.Blv[id];
		bd[2].text = "クリア:" + databatoru.Bkuria[id] + "回";
		for (int i = 0; i <= 2; i++)
		{
			bd[3 + i].text = datakyara.NAME[teki[i]];
			keisann.reakeisann(teki[i]);
			tekiIcon[i].sprite = Resources.Load<Sprite>("IconK/" + keisann.rea);
		}
	}

	void Update()
	{
		if (idH == 999)
		{
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Chooses this stage; menubutton then builds the pre-battle check for it.
	/// </summary>
	public void erabu()
	{
		se.toto[1] = 1;
		battle.BatoId = id;
		menubutton.BatoHensei = 1;
	}

	/// <summary>
	/// Shows enemy i (0 to 2) in the detail view at the stage level, opening the detail panels the
	/// way menubutton does for a member.
	/// </summary>
	public void tekisyousai(int i)
	{
		se.toto[1] = 1;
		kyarasyousai.SentoumaeMikata = 0;
		kyarasyousai.tekisuteLV = databatoru.Blv[id];
		kyarasyousai.tekilvhosei = 1f + (databatoru.Blv[id] - 1) * 0.1f;
		kyaraitirann.sentakuID = teki[i];
		kyaraitirann.yomiID = 1;
		menubutton cs = GameObject.Find("ButtonController").GetComponent<menubutton>();
		cs.MenuObj[30].SetActive(false);
		cs.KouseiK1.SetActive(false);
		cs.KouseiK2.SetActive(false);
		cs.KouseiKS1.SetActive(true);
		cs.KouseiKS2.SetActive(true);
		cs.KouseiKS3.SetActive(true);
		cs.KouseiKS4.SetActive(true);
		if (menubutton.BatoHensei == 2)
		{
			cs.KouseiB1.SetActive(false);
		}
		idH = 999;
		cs.Invoke("nomabatokesi", 0f);
	}
}
