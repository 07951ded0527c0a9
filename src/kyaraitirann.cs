/*
 * Drives one cell of the character list, identified by id. Start fills the cell once. After that,
 * the shared static counters let every cell's Update take part in a pass: idm2 advances while
 * positions are laid out, and idm advances while the flag KyaraItirannKousinn asks for a refresh.
 * buttonkyara records the tapped cell for the menu and the detail view.
 */
using UnityEngine;
using UnityEngine.UI;

public class kyaraitirann : MonoBehaviour
{
    public Text sutetext;
    public GameObject jyoutai;
    public GameObject jyoutai2;
    public GameObject jyoutai3;
    public GameObject jyoutai3aka;
    public GameObject siru;

    /// <summary>
    /// Index into the datakyara arrays and into souto.jyunn.
    /// </summary>
    public int id;
    public static int idm;
    public static int idm2;

    public static int sentakuID;
    public static int yomiID;

    public GameObject KouseiK1;
    public GameObject KouseiK2;
    public GameObject KouseiK3;
    public GameObject KouseiKS1;
    public GameObject KouseiKS2;

    /// <summary>
    /// Set to 1 to start a refresh pass; Update clears it once idm reaches menubutton.SaidaiKyara.
    /// </summary>
    public static int KyaraItirannKousinn;



    void Start()
    {

        itirannkousinn();
    }

    private void itirannkousinn()
    {
        if (datakyara.LV[id] > 0)
        {
            sutetext.text = "<color=#662222ff>ＬＶ:</color>" + datakyara.LV[id].ToString() +
            "\n<color=#222266ff>戦闘:</color>" + datakyara.SE[id].ToString() +
            "\n<color=#222266ff>器用:</color>" + datakyara.KI[id].ToString() +
            "\n<color=#222266ff>消費:</color>" + datakyara.SY[id].ToString();
        }
        else
        {
            sutetext.text =  id + "\n　No Data" ;
        }

        if (datakyara.JYO[id] == 1)
        {
            jyoutai.SetActive(true);
        }
        else
        {
            jyoutai.SetActive(false);
        }

        if (datakyara.JYO[id] == 2)
        {
            jyoutai2.SetActive(true);
        }
        else
        {
            jyoutai2.SetActive(false);
        }

        //戦闘前編成中の

        jyoutai3.SetActive(false);
        jyoutai3aka.SetActive(false);
        if (menubutton.menuiti == 2)
        {
            // Team batotagu owns bato slots (batotagu−1)·3+1 to +3, so team 2 checks bato[4..6].
            // jyoutai3aka marks the slot whose position 1–3 equals batoNo.
            int botoint = (menubutton.batotagu - 1) * 3;
            for (int i = 1 + botoint; i <= 3 + botoint; i++)
            {
                if (menubutton.bato[i] == id)
                {
                    jyoutai3.SetActive(true);

                    if (menubutton.batoNo == i - botoint)
                    {
                        jyoutai3aka.SetActive(true);
                    }


                }

            }
        }

        // Level 0 counts as no data: siru is shown and the stats text reads No Data.
        if (datakyara.LV[id] == 0)
        {
            siru.SetActive(true);
        }
        else
        {
            siru.SetActive(false);
        }
    }

    /// <summary>
    /// The level 0 check has to come before yomiID is set. Unowned characters clear the request,
    /// while owned ones set yomiID to 2: menubutton.Update takes it as a pick or, outside a pick,
    /// turns it into the 1 the detail view waits for.
    /// </summary>
    public void buttonkyara()
    {
        sentakuID = id;

        if (datakyara.LV[sentakuID] == 0)
        {
            se.toto[2] = 1;
            yomiID = 0;
        }
        else
        {
            if (menubutton.itirantyuu == 1)
            {
                kyarasyousai.SentoumaeMikata = 1;
            }
            yomiID = 2;
        }

    }
    

    void Update()
    {
        // Nothing in this class lowers idm2, so each cell's Update advances it until it passes
        // SaidaiKyara, and after that no cell repositions.
        if (idm2 <= menubutton.SaidaiKyara)
        {
            // Cells sit in two columns ordered by souto.jyunn, 96 units per row from −2380: orders
            // 1 and 2 share y = −2284, and 3 and 4 share y = −2092. Odd orders go to x = 208 and
            // even ones to −212, and the columns swap when souto.syurui is 1000 and soutoZokusei
            // is 0.
            if (souto.syurui == 1000 && souto.soutoZokusei == 0)
            {
                if (souto.jyunn[id] % 2 == 1)
                {
                    transform.localPosition = new Vector3(-212, souto.jyunn[id] * 96 - 2380, 0);
                }
                else
                {
                    transform.localPosition = new Vector3(208, (souto.jyunn[id] - 1) * 96 - 2380, 0);
                }
            }
            else if (souto.jyunn[id] % 2 == 1)
            {
                transform.localPosition = new Vector3(208, souto.jyunn[id] * 96 - 2380, 0);
            }
            else
            {
                transform.localPosition = new Vector3(-212, (souto.jyunn[id] - 1) * 96 - 2380, 0);
            }
            idm2++;
        }


        // Each Update while the flag is set refreshes the calling cell and counts it in idm, and
        // the flag clears once idm reaches SaidaiKyara.
        if (idm >= menubutton.SaidaiKyara && KyaraItirannKousinn == 1)
        {
            KyaraItirannKousinn = 0;
        }
        else if(KyaraItirannKousinn == 1)
        {
            idm++;
            itirannkousinn();
        }
    }
}
