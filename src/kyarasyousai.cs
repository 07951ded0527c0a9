/*
 * Fills the character detail view for kyaraitirann.sentakuID whenever kyaraitirann.yomiID is 1,
 * then sets yomiID back to 0 so the work runs once per request. Because this runs in LateUpdate, a
 * yomiID of 1 set during any Update of the same frame is seen before the frame ends. The view
 * covers the name, number, attribute icon, own or scaled enemy stats, skill, an optional message,
 * the matching character object and a rarity badge.
 */
using UnityEngine;
using UnityEngine.UI;

public class kyarasyousai : MonoBehaviour
{

    public GameObject[] Obj;
    public Text nametext;
    public Text Notext;
    public Text sutetext;
    public Text suteExptext;
    
    public GameObject gazou;
    /// <summary>
    /// tekisuteLV and tekilvhosei are the level and multiplier shown instead of the character's own
    /// stats in the enemy branch below.
    /// </summary>
    public static int tekisuteLV;

    public static float tekilvhosei;

    public Sprite StandbySprite;
    public GameObject[] kyaraobj;


    public GameObject reaesitei;
    public Sprite[] reae;
    public GameObject[] zokusei;

    public GameObject skilui;
    public Text skil;
    public Text skil2;

    public GameObject messebox;
    public Text messetext;
    public Text messetext2;
    public static string me;
    public static string me2;

    /// <summary>
    /// kyaraitirann.buttonkyara sets this to 1 when a character is picked from the list. Any value
    /// of 1 or more keeps the view on the character's own stats, and nothing in this class resets
    /// it.
    /// </summary>
    public static int SentoumaeMikata;

    void Start()
    {
    }


    void LateUpdate()
    {

        if (kyaraitirann.yomiID == 1)
        {
            //基本ステ調整
            nametext.text = datakyara.NAME[kyaraitirann.sentakuID];
            Notext.text = "No." + (kyaraitirann.sentakuID).ToString();




            // The attribute icon follows the same (id−1) mod 6 pairs as keisann.zokuseikeisann.
            // For id 0 the C# remainder is −1, which passes the first test and shows zokusei[0].
            for (int i = 0; i <= 2; i++)
            {
                zokusei[i].SetActive(false);
            }

            if ((kyaraitirann.sentakuID - 1) % 6 <= 1)
            {
                zokusei[0].SetActive(true);
            }
            else if ((kyaraitirann.sentakuID - 1) % 6 <= 3)
            {
                zokusei[1].SetActive(true);
            }
            else if ((kyaraitirann.sentakuID - 1) % 6 <= 5)
            {
                zokusei[2].SetActive(true);
            }



            Obj[0].SetActive(false);
            Obj[1].SetActive(false);
            Obj[2].SetActive(false);

            int KyaraMitemoLV;

            // Enemy view, used on menu 2 with SentakuKaisya under 999, no battle running and
            // SentoumaeMikata below 1. QSE, QKI and QSY are scaled by tekilvhosei and truncated
            // toward zero by the int cast, so 120 × 1.5 shows 180 and 101 × 0.5 shows 50; Obj[3]
            // and the exp line stay empty.
            if (menubutton.menuiti == 2 && menubutton.SentakuKaisya < 999 && battle.BatoNow == 0 && SentoumaeMikata < 1)
            {
                KyaraMitemoLV = tekisuteLV;
                Obj[3].SetActive(false);
                sutetext.text = KyaraMitemoLV.ToString() +
                "\n" + ((int)((datakyara.QSE[kyaraitirann.sentakuID]) * (tekilvhosei))).ToString() +
               "\n" + ((int)((datakyara.QKI[kyaraitirann.sentakuID]) * (tekilvhosei))).ToString() +
               "\n" + ((int)((datakyara.QSY[kyaraitirann.sentakuID]) * (tekilvhosei))).ToString();

                suteExptext.text = string.Empty;

            }
            else
            {
                // Own view: KyaraMitemoLV holds the character id here, not a level, and is used to
                // index the stat arrays.
                KyaraMitemoLV = kyaraitirann.sentakuID;
                Obj[3].SetActive(true);
                sutetext.text = datakyara.LV[KyaraMitemoLV].ToString() +
                "\n" + datakyara.SE[KyaraMitemoLV].ToString() +
               "\n" + datakyara.KI[KyaraMitemoLV].ToString() +
               "\n" + datakyara.SY[KyaraMitemoLV].ToString();

                // HituyouExp is called before datakyara.hituExp is read for the exp line.
                datakyara.HituyouExp(KyaraMitemoLV);
                suteExptext.text = "Exp:" + datakyara.EXP[KyaraMitemoLV].ToString() + "/" + datakyara.hituExp;
                



                // Obj[2] appears only at exactly level 99. Obj[0] shows below level 100, Obj[1]
                // from 100 to 999, and neither from 1000 up; all three were hidden above.
                if (datakyara.LV[kyaraitirann.sentakuID] == 99)
                {
                    Obj[2].SetActive(true);
                }

                if (datakyara.LV[kyaraitirann.sentakuID] < 1000)
                {
                    if (datakyara.LV[kyaraitirann.sentakuID] < 100)
                    {
                        Obj[0].SetActive(true);
                    }
                    else
                    {
                        Obj[1].SetActive(true);
                    }
                }


            }

            skil.text = "Skill:" + datakyara.Skil1[kyaraitirann.sentakuID];
            skil2.text = datakyara.Skil2[kyaraitirann.sentakuID];

            // The skill panel hides when Skil1 is the literal No, although both skill texts have
            // already been written.
            if(datakyara.Skil1[kyaraitirann.sentakuID] == "No")
            {
                skilui.SetActive(false);
            }
            else
            {
                skilui.SetActive(true);
            }

            //メッセージ
            if (menubutton.nojya == 99 && kyaraitirann.sentakuID == 26 && datakyara.LV[26] == 1)
            {

                // Character 26 at level 1 while nojya is 99 is checked first. Otherwise menus 0–3
                // hide the box, menu 4 shows it, and any other menu value leaves it unchanged. me
                // and me2 are read right after messe.toujyoumesse.
                messebox.SetActive(true);
                messe.toujyoumesse(kyaraitirann.sentakuID);
                messetext.text = me;
                messetext2.text = me2;
            }
            else if (menubutton.menuiti <= 3)
            {
                messebox.SetActive(false);
            }
            else if (menubutton.menuiti == 4)
            {
                messebox.SetActive(true);
                messe.toujyoumesse(kyaraitirann.sentakuID);
                messetext.text = me;
                messetext2.text = me2;
            }


            // Only one of kyaraobj 1–48 stays visible. On menu 0 outside the list, it is
            // menubutton.kannbann rather than the selected id, and the array needs at least 49
            // entries.
            for (int i = 1; i <= 48; i++)
            {
                kyaraobj[i].SetActive(false);
            }

            if (menubutton.menuiti == 0)
            {
                if (menubutton.itirantyuu == 1)
                {
                    kyaraobj[kyaraitirann.sentakuID].SetActive(true);
                }
                else
                {
                    kyaraobj[menubutton.kannbann].SetActive(true);
                }
            }
            else
            {
                kyaraobj[kyaraitirann.sentakuID].SetActive(true);
            }





            // The badge sprite reae[1..8] follows the same blocks of six as keisann.reakeisannM,
            // and every id above 42 gets reae[8]. Only the world x changes: −7.9 for the N and R
            // blocks, −7.5 for the last block, and −7.7 for the rest.
            if (kyaraitirann.sentakuID <= 6)
            {
                Image imagep = reaesitei.GetComponent<Image>();
                imagep.sprite = reae[1];
                Vector3 vec = reaesitei.transform.position;
                vec.x = -7.9f;
                reaesitei.transform.position = vec;
            }
            else if (kyaraitirann.sentakuID <= 12)
            {
                Image imagep = reaesitei.GetComponent<Image>();
                imagep.sprite = reae[2];
                Vector3 vec = reaesitei.transform.position;
                vec.x = -7.7f;
                reaesitei.transform.position = vec;

            }
            else if (kyaraitirann.sentakuID <= 18)
            {
                Image imagep = reaesitei.GetComponent<Image>();
                imagep.sprite = reae[3];
                Vector3 vec = reaesitei.transform.position;
                vec.x = -7.9f;
                reaesitei.transform.position = vec;
            }
            else if (kyaraitirann.sentakuID <= 24)
            {
                Image imagep = reaesitei.GetComponent<Image>();
                imagep.sprite = reae[4];
                Vector3 vec = reaesitei.transform.position;
                vec.x = -7.7f;
                reaesitei.transform.position = vec;
            }
            else if (kyaraitirann.sentakuID <= 30)
            {
                Image imagep = reaesitei.GetComponent<Image>();
                imagep.sprite = reae[5];
                Vector3 vec = reaesitei.transform.position;
                vec.x = -7.7f;
                reaesitei.transform.position = vec;
            }
            else if (kyaraitirann.sentakuID <= 36)
            {
                Image imagep = reaesitei.GetComponent<Image>();
                imagep.sprite = reae[6];
                Vector3 vec = reaesitei.transform.position;
                vec.x = -7.7f;
                reaesitei.transform.position = vec;
            }
            else if (kyaraitirann.sentakuID <= 42)
            {
                Image imagep = reaesitei.GetComponent<Image>();
                imagep.sprite = reae[7];
                Vector3 vec = reaesitei.transform.position;
                vec.x = -7.7f;
                reaesitei.transform.position = vec;
            }
            else
            {
                Image imagep = reaesitei.GetComponent<Image>();
                imagep.sprite = reae[8];
                Vector3 vec = reaesitei.transform.position;
                 vec.x = -7.5f;
                reaesitei.transform.position = vec;
            }


            // Cleared last, so the view is rebuilt only when yomiID is set to 1 again.
            kyaraitirann.yomiID = 0;
        }
    }

}
