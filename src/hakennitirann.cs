using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One entry in the job list. An instance with sai set to 1 is never filled from job data. It only
/// re-dispatches the job already stored for slot hakennNo2.
/// </summary>
public class hakennitirann : MonoBehaviour
{
	public int id;

	public Text[] hd;

	public GameObject[] sikaku;

	public GameObject[] hiritu;

	public static int idH;

	public static int[] HDkousinn = new int[40];

	public int sai;

	public hakennitirann()
	{
	}

	private void Awake()
	{
		if (this.sai == 1)
		{
			return;
		}
		// id starts as a row offset and becomes a job index by adding the static base idH. This
		// must happen only once per object, which OnDisable ensures by destroying list entries.
		this.id += hakennitirann.idH;
		this.hd[1].text = "●" + datahakenn.Hname[this.id];
		this.hd[2].text = datahakenn.Hsetumei[this.id];
		this.hd[3].text = "時間 / " + datahakenn.HtimeM[this.id];
		this.hd[5].text = "難易度 / ★" + datahakenn.Hnanndo[this.id].ToString();
		this.hd[6].text = "消耗率 / " + datahakenn.Hsyoumou[this.id].ToString() + "%";
		this.hd[7].text = datahakenn.Hhiritu[this.id].ToString();
		this.hd[8].text = datahakenn.Hsikinn[this.id].ToString();
		this.hd[9].text = datahakenn.Htike[this.id].ToString();
		this.hd[10].text = datahakenn.Hena[this.id].ToString();
		this.hiritu[0].SetActive(false);
		this.hiritu[1].SetActive(false);
		this.hiritu[2].SetActive(false);
		// This is the same split seikouk uses: 10 and 0 each get their own panel, and every other
		// value gets panel 0.
		if (datahakenn.Hhiritu[this.id] == 10)
		{
			this.hiritu[1].SetActive(true);
		}
		else if (datahakenn.Hhiritu[this.id] == 0)
		{
			this.hiritu[2].SetActive(true);
		}
		else
		{
			this.hiritu[0].SetActive(true);
		}
		// Markers are only hidden here, never re-enabled.
		if (datahakenn.Hhi[this.id] == 0)
		{
			this.sikaku[0].SetActive(false);
		}
		if (datahakenn.Hmizu[this.id] == 0)
		{
			this.sikaku[1].SetActive(false);
		}
		if (datahakenn.Hki[this.id] == 0)
		{
			this.sikaku[2].SetActive(false);
		}
		this.seikoukeisann();
		this.hd[11].text = datahakenn.Hkuria[this.id].ToString() + "回";
	}

	private void seikoukeisann()
	{
		int num = menubutton.hakenn[menubutton.hakennNo];
		double num2 = 0.0;
		num2 = hakennitirann.seikouk(num, this.id, num2);
		if (this.sai != 1)
		{
			this.hd[5].text = "難易度 / ★" + datahakenn.Hnanndo[this.id].ToString() + "[成功率" + num2 + "%]";
		}
		double num3 = this.syoumouk(num);
		if (this.sai != 1)
		{
			this.hd[6].text = string.Concat(new string[]
			{
				"消耗率 / ",
				datahakenn.Hsyoumou[this.id].ToString(),
				"% [",
				num3.ToString(),
				"]"
			});
		}
	}

	/// <summary>
	/// The incoming x is ignored and overwritten. The result is floored and capped at 100.
	/// </summary>
	public static double seikouk(int n, int m, double x)
	{
		// Squaring the difficulty keeps the divisor at 5 or more. For example, difficulty 3 gives
		// 14, so SE 10 yields 10 / 14 * 100 = 71.4, floored to 71.
		float num = (float)(datahakenn.Hnanndo[m] * datahakenn.Hnanndo[m] + 5);
		if (datahakenn.Hhiritu[m] == 10)
		{
			x = (double)((float)datakyara.SE[n] / num * 100f);
		}
		else if (datahakenn.Hhiritu[m] == 5)
		{
			// The sum is halved in integer arithmetic before the float division, so SE 9 and KI 10
			// count as 9.
			x = (double)((float)((datakyara.SE[n] + datakyara.KI[n]) / 2) / num * 100f);
		}
		else
		{
			x = (double)((float)datakyara.KI[n] / num * 100f);
		}
		x = (double)Mathf.Floor((float)x);
		if (x > 100.0)
		{
			x = 100.0;
		}
		return x;
	}

	private double syoumouk(int n)
	{
		// For example, SY 40 at Hsyoumou 25 costs 10. Fractions are floored, so SY 7 at 25 costs
		// 1.
		double num = (double)datakyara.SY[n] * ((double)datahakenn.Hsyoumou[this.id] * 1.0 / 100.0);
		num = (double)Mathf.Floor((float)num);
		return num;
	}

	public void hakennerabu()
	{
		if (this.sai == 1)
		{
			menubutton.hakennNo = menubutton.hakennNo2;
			this.id = datakyara.HAKE[menubutton.hakennNo2];
			time.KikannEnd = 1;
		}
		// Monster numbers cycle in groups of six: remainders 0–1 are checked against Hhi, 2–3
		// against Hmizu and 4–5 against Hki. C# keeps the sign of the remainder, so monster 0
		// gives -1 and falls in the first group.
		if ((menubutton.hakenn[menubutton.hakennNo] - 1) % 6 <= 1)
		{
			if (datahakenn.Hhi[this.id] == 0)
			{
				se.toto[2] = 1;
				return;
			}
		}
		else if ((menubutton.hakenn[menubutton.hakennNo] - 1) % 6 <= 3)
		{
			if (datahakenn.Hmizu[this.id] == 0)
			{
				se.toto[2] = 1;
				return;
			}
		}
		else if ((menubutton.hakenn[menubutton.hakennNo] - 1) % 6 <= 5 && datahakenn.Hki[this.id] == 0)
		{
			se.toto[2] = 1;
			return;
		}
		double num = this.syoumouk(menubutton.hakenn[menubutton.hakennNo]);
		// A cost equal to the current energy is allowed and leaves zero.
		if (num > (double)suuji.enaji)
		{
			se.toto[2] = 1;
			return;
		}
		if ((double)datakyara.LV[menubutton.hakenn[menubutton.hakennNo]] > 0.0)
		{
			suuji.enaji -= (int)num;
			suuji.suujisinn = 1;
			// Requiring at least 15 keeps timeleft at 5 or more after 10 is taken off.
			if (Barunn.timeleft >= 15f && PlayerPrefs.GetInt("baruopuAPP", 0) == 0)
			{
				Barunn.timeleft -= 10f;
			}
			menubutton.hakennid[menubutton.hakennNo] = this.id;
			datakyara.HAKE[menubutton.hakennNo] = this.id;
			// HAKE is what the sai == 1 path reads back for this slot.
			PlayerPrefs.SetInt("kyaraHAKE" + menubutton.hakennNo, datakyara.HAKE[menubutton.hakennNo]);
			this.seikoukeisann();
			time.nokorimoto[menubutton.hakennNo] = datahakenn.Htime[this.id];
			time.nokori[menubutton.hakennNo] = time.nokorimoto[menubutton.hakennNo];
			time.starttime[menubutton.hakennNo] = (int)time.TimeUtil.GetUnixTime(DateTime.Now);
			time.hakennkaisi = 1;
			datakyara.JYO[menubutton.hakenn[menubutton.hakennNo]] = 1;
			datakyara.JSave(menubutton.hakenn[menubutton.hakennNo]);
		}
		else
		{
			se.toto[2] = 1;
		}
	}

	private void OnDisable()
	{
		// Because entries are destroyed on disable, reopening the list builds fresh ones, so Awake
		// never adds idH twice to the same object. The sai == 1 entry stays and keeps its id.
		if (this.sai != 1)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
