/*
 * Fills one list entry's Text elements from the static datahakenn arrays and adds a success rate
 * and cost for the member in the selected slot. It also toggles the hiritu and sikaku objects from
 * the entry's flags. hakennerabu checks that member against the entry's Hhi/Hmizu/Hki flags, the
 * enaji balance and a positive LV. Only then does it deduct the cost, save id to HAKE and
 * PlayerPrefs, start the slot's timer in time and mark the member busy. When sai is 1, Awake does
 * nothing and the object is never destroyed on disable.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class hakennitirann : MonoBehaviour
{
	public int id;

	public Text[] hd;

	public GameObject[] sikaku;

	public GameObject[] hiritu;

	public static int idH;

	public static int[] HDkousinn = new int[40];

	public int sai;

	private void Awake()
	{
		if (sai == 1)
		{
			return;
		}
		// The inspector id is offset by the static idH, so idH must be set before this object
		// wakes.
		id += idH;
		hd[1].text = "●" + datahakenn.Hname[id];
		hd[2].text = datahakenn.Hsetumei[id];
		hd[3].text = "時間 / " + datahakenn.HtimeM[id];
		hd[5].text = "難易度 / ★" + datahakenn.Hnanndo[id].ToString();
		hd[6].text = "消耗率 / " + datahakenn.Hsyoumou[id].ToString() + "%";
		hd[7].text = datahakenn.Hhiritu[id].ToString();
		hd[8].text = datahakenn.Hsikinn[id].ToString();
		hd[9].text = datahakenn.Htike[id].ToString();
		hd[10].text = datahakenn.Hena[id].ToString();
		hiritu[0].SetActive(false);
		hiritu[1].SetActive(false);
		hiritu[2].SetActive(false);
		// Exactly one hiritu object ends up active: index 1 for 10, index 2 for 0, index 0 for any
		// other value.
		if (datahakenn.Hhiritu[id] == 10)
		{
			hiritu[1].SetActive(true);
		}
		else if (datahakenn.Hhiritu[id] == 0)
		{
			hiritu[2].SetActive(true);
		}
		else
		{
			hiritu[0].SetActive(true);
		}
		if (datahakenn.Hhi[id] == 0)
		{
			sikaku[0].SetActive(false);
		}
		if (datahakenn.Hmizu[id] == 0)
		{
			sikaku[1].SetActive(false);
		}
		if (datahakenn.Hki[id] == 0)
		{
			sikaku[2].SetActive(false);
		}
		seikoukeisann();
		hd[11].text = datahakenn.Hkuria[id].ToString() + "回";
	}

	private void seikoukeisann()
	{
		int member = menubutton.hakenn[menubutton.hakennNo];
		double rate = seikouk(member, id, 0.0);
		if (sai != 1)
		{
			hd[5].text = "難易度 / ★" + datahakenn.Hnanndo[id].ToString() + "[成功率" + rate + "%]";
		}
		double cost = syoumouk(member);
		if (sai != 1)
		{
			hd[6].text = "消耗率 / " + datahakenn.Hsyoumou[id].ToString() + "% [" + cost.ToString() + "]";
		}
	}

	public static double seikouk(int n, int m, double x)
	{
		// Example: Hnanndo 3 gives divisor 14, so with Hhiritu 10 and SE 21 the rate is 150 before
		// flooring and capping.
		float divisor = datahakenn.Hnanndo[m] * datahakenn.Hnanndo[m] + 5;
		if (datahakenn.Hhiritu[m] == 10)
		{
			x = datakyara.SE[n] / divisor * 100f;
		}
		else if (datahakenn.Hhiritu[m] == 5)
		{
			x = (datakyara.SE[n] + datakyara.KI[n]) / 2 / divisor * 100f;
		}
		else
		{
			x = datakyara.KI[n] / divisor * 100f;
		}
		// The rate is floored before the cap, so 150 becomes 100.
		x = Mathf.Floor((float)x);
		if (x > 100.0)
		{
			x = 100.0;
		}
		return x;
	}

	private double syoumouk(int n)
	{
		// Example: SY 50 with Hsyoumou 30 gives 15.
		double cost = datakyara.SY[n] * (datahakenn.Hsyoumou[id] / 100.0);
		return Mathf.Floor((float)cost);
	}

	public void hakennerabu()
	{
		if (sai == 1)
		{
			// In this mode the slot comes from hakennNo2 and the entry id from the already saved
			// HAKE value.
			menubutton.hakennNo = menubutton.hakennNo2;
			id = datakyara.HAKE[menubutton.hakennNo2];
			time.KikannEnd = 1;
		}
		// Members fall into three pairs by (member - 1) % 6: remainders 0–1 need Hhi, 2–3 need
		// Hmizu, and 4–5 need Hki.
		if ((menubutton.hakenn[menubutton.hakennNo] - 1) % 6 <= 1)
		{
			if (datahakenn.Hhi[id] == 0)
			{
				// Each rejection path sets se.toto[2] and returns before any state changes.
				se.toto[2] = 1;
				return;
			}
		}
		else if ((menubutton.hakenn[menubutton.hakennNo] - 1) % 6 <= 3)
		{
			if (datahakenn.Hmizu[id] == 0)
			{
				se.toto[2] = 1;
				return;
			}
		}
		else if ((menubutton.hakenn[menubutton.hakennNo] - 1) % 6 <= 5 && datahakenn.Hki[id] == 0)
		{
			se.toto[2] = 1;
			return;
		}
		double cost = syoumouk(menubutton.hakenn[menubutton.hakennNo]);
		if (cost > suuji.enaji)
		{
			se.toto[2] = 1;
			return;
		}
		if (datakyara.LV[menubutton.hakenn[menubutton.hakennNo]] > 0)
		{
			suuji.enaji -= (int)cost;
			suuji.suujisinn = 1;
			// 10 is taken only when at least 15 remains, so timeleft stays at 5 or more.
			if (Barunn.timeleft >= 15f && PlayerPrefs.GetInt("baruopuAPP", 0) == 0)
			{
				Barunn.timeleft -= 10f;
			}
			menubutton.hakennid[menubutton.hakennNo] = id;
			datakyara.HAKE[menubutton.hakennNo] = id;
			PlayerPrefs.SetInt("kyaraHAKE" + menubutton.hakennNo, datakyara.HAKE[menubutton.hakennNo]);
			seikoukeisann();
			time.nokorimoto[menubutton.hakennNo] = datahakenn.Htime[id];
			time.nokori[menubutton.hakennNo] = time.nokorimoto[menubutton.hakennNo];
			// The start time is the current Unix time cast to int, and the remaining time is reset
			// to the full Htime.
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
		if (sai != 1)
		{
			Destroy(gameObject);
		}
	}
}
