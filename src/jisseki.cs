/*
 * Runs an achievements panel with six tracks, each comparing a running total against a goal that
 * grows with the track's rank. Awake loads the totals and the six ranks from PlayerPrefs into
 * static fields. jissekigamenn opens the panel, and jissekikakuninn recomputes every goal (rankup)
 * and reward (rankupH) from the ranks, writes the texts, unlocks rows whose total has reached the
 * goal and picks the coin sprites. A housyuuN button pays rankupH[N], then housyuukyoutuu raises
 * and saves rank N and redraws, so the next goal comes from the new rank; nothing in this class
 * lowers the totals.
 */
using UnityEngine;
using UnityEngine.UI;

public class jisseki : MonoBehaviour
{
    public GameObject exGO;

    /// <summary>
    /// DataObj[0] is the panel root that jissekigamenn shows and end hides; DataObj[1] and [2] are
    /// shown together whenever at least one row can be claimed.
    /// </summary>
    public GameObject[] DataObj;
    /// <summary>
    /// One entry per row 0–5, shown while that row's goal is unmet and hidden once it is reached;
    /// index 6 shows only when track 5 is at rank 15 or more, so the array needs at least seven
    /// entries.
    /// </summary>
    public GameObject[] DataBObj;
    /// <summary>
    /// All three text arrays are indexed by track 0–5: DataTxt gets "total / goal", DataRTxt the
    /// rank and DataHTxt the reward.
    /// </summary>
    public UnityEngine.UI.Text[] DataTxt;
    public UnityEngine.UI.Text[] DataRTxt;
    public UnityEngine.UI.Text[] DataHTxt;

    /// <summary>
    /// Static, so the ranks are shared by every instance; each entry is saved under the key "rank"
    /// plus its index.
    /// </summary>
    public static int[] rank = new int[6];
    /// <summary>
    /// Recomputed by jissekikakuninn on every redraw; the housyuuN methods read rankupH before the
    /// rank rises, so they pay the reward that is on screen.
    /// </summary>
    public static int[] rankup = new int[6];
    public static int[] rankupH = new int[6];

    /// <summary>
    /// Running totals for track 0 (hakennzenn), track 1 (battlezenn) and track 5 (sikinnzenn);
    /// sikinnzenn defaults to 20 when nothing is saved.
    /// </summary>
    public static int hakennzenn;
    public static int battlezenn;
    public static int sikinnzenn;
    /// <summary>
    /// Six coin images, one per track, whose sprite follows that track's rank.
    /// </summary>
    public GameObject[] coin;

    private void Awake()
    {
        // battle.MaxDame is loaded here as well, because it is the total compared against track
        // 2's goal.
        battle.MaxDame = PlayerPrefs.GetInt("MaxDamePP", 0);
        hakennzenn = PlayerPrefs.GetInt("hakennzennPP", 0);
        battlezenn = PlayerPrefs.GetInt("battlezennPP", 0);
        sikinnzenn = PlayerPrefs.GetInt("sikinnzennPP", 20);
        for (int i = 0; i <= 5; i++)
        {
            rank[i] = PlayerPrefs.GetInt("rank" + i, 0);
        }
    }


    public void jissekibutton()
    {
        se.toto[1] = 1;
        jissekigamenn();
    }

    public void jissekigamenn()
    {
        DataObj[0].SetActive(true);

        // The menubutton component is fetched from this same GameObject, so both components must
        // be attached to it together.
        var menubute = gameObject.GetComponent<menubutton>();
        menubute.playtimekeisann();

        jissekikakuninn();
    }

    public void jissekikakuninn()
    {

        // Runs before datakyara.kyarakei and kyarakeiLV are read below as the totals for tracks 3
        // and 4.
        datakyara.kyarasousuu();
        // Track 0: the goal is 8·(rank+1)², and the reward is 100·(rank+1)² up to rank 2 and
        // 900·(rank+1)² after that, doubled from rank 6. Rank 3 gives goal 128 and reward 14400;
        // above rank 100 both become a flat 10000 and 30000.
        int a = 0;
        if(rank[a] > 100)
        {
            rankup[a] = 10000;
            rankupH[a] = 30000;
        }
        else if (rank[a] <= 2)
        {
            rankup[a] = 8 * ((rank[a] + 1) * (rank[a] + 1));
            rankupH[a] = 100 * ((rank[a] + 1) * (rank[a] + 1));
        }
        else
        {
            rankup[a] = 8 * ((rank[a] + 1) * (rank[a] + 1));
            rankupH[a] = 900 * ((rank[a] + 1) * (rank[a] + 1));
            if (rank[a] >= 6)
            {
                rankupH[a] = rankupH[a] * 2;
            }
        }

        //名声
        a = 1;
        // Track 1: the goal is 15·(rank+1)². Rank 2 gives goal 135 and reward 900; rank 3 gives
        // goal 240 and reward 12800.
        if (rank[a] > 100)
        {
            rankup[a] = 10000;
            rankupH[a] = 30000;
        }
        else if (rank[a] <= 2)
        {
            rankup[a] = 15 * ((rank[a] + 1) * (rank[a] + 1));
            rankupH[a] = 100 * ((rank[a] + 1) * (rank[a] + 1));
        }
        else
        {
            rankup[a] = 15 * ((rank[a] + 1) * (rank[a] + 1));
            rankupH[a] = 800 * ((rank[a] + 1) * (rank[a] + 1));
        }

        //バトル
        a = 2;
        // Rank 0 falls through to the last branch (goal 400, reward 90). Rank 1 gives 800 and 80,
        // rank 2 gives 2700 and 270, and rank 3 gives 6400 and 1440.
        if (rank[a] > 100)
        {
            rankup[a] = 10000;
            rankupH[a] = 30000;
        }
        else if (rank[a] == 1)
        {
            rankup[a] = 200 * ((rank[a] + 1) * (rank[a] + 1));
            rankupH[a] = 20 * ((rank[a] + 1) * (rank[a] + 1));
        }
        else if (rank[a] == 2)
        {
            rankup[a] = 300 * ((rank[a] + 1) * (rank[a] + 1));
            rankupH[a] = 30 * ((rank[a] + 1) * (rank[a] + 1));
        }
        else
        {
            rankup[a] = 400 * ((rank[a] + 1) * (rank[a] + 1));
            rankupH[a] = 90 * ((rank[a] + 1) * (rank[a] + 1));
        }

        //資金
        a = 3;
        // The goal here grows linearly as 5·(rank+1), so rank 0 needs 5 and rank 3 needs 20. The
        // reward jumps from 9000 at rank 2 to 160000 at rank 3.
        if (rank[a] > 100)
        {
            rankup[a] = 10000;
            rankupH[a] = 30000;
        }
        else if (rank[a] <= 2)
        {
            rankup[a] = 5 * (rank[a] + 1);
            rankupH[a] = 1000 * ((rank[a] + 1) * (rank[a] + 1));
        }
        else
        {
            rankup[a] = 5 * (rank[a] + 1);
            rankupH[a] = 10000 * ((rank[a] + 1) * (rank[a] + 1));
        }
        //経験蓄積
        a = 4;
        // Rank 2 gives goal 1800 and reward 270. Above rank 100 the reward is a flat 300, unlike
        // the 30000 used by tracks 0–3.
        if (rank[a] > 100)
        {
            rankup[a] = 10000;
            rankupH[a] = 300;
        }
        else if (rank[a] <= 2)
        {
            rankup[a] = 200 * ((rank[a] + 1) * (rank[a] + 1));
            rankupH[a] = 30 * ((rank[a] + 1) * (rank[a] + 1));
        }
        else
        {
            rankup[a] = 200 * ((rank[a] + 1) * (rank[a] + 1));
            rankupH[a] = 90 * ((rank[a] + 1) * (rank[a] + 1));
        }
        //所持エナジー
        a = 5;
        // Track 5 is capped: from rank 15 on, goal and reward are 0 and the row stays closed by
        // the rank check further down. Goals grow with (rank+1)³. Rank 14 uses a fixed 2000000000,
        // just under int.MaxValue, and ranks 10–13 add a factor of (rank−8), so rank 13 needs
        // 100000·2744·5 = 1372000000.
        if (rank[a] >= 15)
        {
            //最終強化済
            rankup[a] = 2009999999;
            rankup[a] = 0;
            rankupH[a] = 0;
        }
        else if (rank[a] >= 14)
        {
            rankup[a] = 2000000000;
            rankupH[a] = 900 * ((rank[a] + 1) * (rank[a] + 1));
            rankupH[a] = rankupH[a] * 4;
        }
        else if (rank[a] >= 10)
        {
            rankup[a] = 100000 * ((rank[a] + 1) * (rank[a] + 1) * (rank[a] + 1)) * (rank[a] - 8);
            rankupH[a] = 900 * ((rank[a] + 1) * (rank[a] + 1));
            rankupH[a] = rankupH[a] * 4;
        }
        else if (rank[a] <= 2)
        {
            // Example: rank 2 needs 30000·27 = 810000, with a reward of 1800.
            rankup[a] = 30000 * ((rank[a] + 1) * (rank[a] + 1) * (rank[a] + 1));
            rankupH[a] = 200 * ((rank[a] + 1) * (rank[a] + 1));
        }
        else if (rank[a] <= 4)
        {
            rankup[a] = 60000 * ((rank[a] + 1) * (rank[a] + 1) * (rank[a] + 1));
            rankupH[a] = 800 * ((rank[a] + 1) * (rank[a] + 1));
        }
        else
        {
            // Ranks 5–9 land here. Rank 9 needs 100000000, which is the first goal that gets the
            // smaller font below.
            rankup[a] = 100000 * ((rank[a] + 1) * (rank[a] + 1) * (rank[a] + 1));
            rankupH[a] = 900 * ((rank[a] + 1) * (rank[a] + 1));
            if (rank[a] >= 6)
            {
                rankupH[a] = rankupH[a] * 2;
            }
        }
        // From rank 7 every reward is multiplied again by (rank−5). Track 0 at rank 7 goes from
        // 900·64 = 57600, doubled to 115200, then times 2 to 230400. The flat values above rank
        // 100 are scaled the same way, and track 5's 0 stays 0.
        for(int i = 0; i < 6; i++)
        {
            if (rank[i] >= 7)
            {
                rankupH[i] = rankupH[i] * (rank[i]-5);
            }
        }

        DataTxt[0].text = hakennzenn.ToString() + " / " + rankup[0].ToString();
        DataTxt[1].text = battlezenn.ToString() + " / " + rankup[1].ToString();
        DataTxt[2].text = battle.MaxDame.ToString() + " / " + rankup[2].ToString();
        DataTxt[3].text = datakyara.kyarakei.ToString() + " / " + rankup[3].ToString();
        DataTxt[4].text = datakyara.kyarakeiLV.ToString() + " / " + rankup[4].ToString();
        // Goals of 100000000 or more are wrapped in a size-28 rich-text tag, which UI Text renders
        // at that size when rich text is enabled.
        if (rankup[5] >= 100000000)
        {
            DataTxt[5].text = "<size=28>" + sikinnzenn.ToString() + " / " + rankup[5].ToString() + "</size>";
        }
        else
        {
            DataTxt[5].text = sikinnzenn.ToString() + " / " + rankup[5].ToString();
        }


        for (int i = 0; i <= 5; i++)
        {
            DataRTxt[i].text = "Rank:" + rank[i].ToString();
        }

        DataHTxt[0].text = "報酬:エナジー " + rankupH[0].ToString() ;
        DataHTxt[1].text = "報酬:名声 " + rankupH[1].ToString();
        DataHTxt[2].text = "報酬:ガチャチケ " + rankupH[2].ToString();
        DataHTxt[3].text = "報酬:資金 " + rankupH[3].ToString();
        DataHTxt[4].text = "報酬:ガチャチケ " + rankupH[4].ToString();
        DataHTxt[5].text = "報酬:エナジー " + rankupH[5].ToString();

        // Every row starts locked and the claim objects start hidden, and the checks below then
        // unlock each row whose total reaches its goal. As a result, the outcome never depends on
        // the previous redraw.
        for (int i = 0; i <= 5; i++)
        {
            DataBObj[i].SetActive(true);
        }
        DataObj[1].SetActive(false);
        DataObj[2].SetActive(false);


        a = 0;
        if (hakennzenn >= rankup[a])
        {
            DataBObj[a].SetActive(false);
            DataObj[1].SetActive(true);
            DataObj[2].SetActive(true);
        }
        //名声
        a = 1;
        if (battlezenn >= rankup[a])
        {
            DataBObj[a].SetActive(false);
            DataObj[1].SetActive(true);
            DataObj[2].SetActive(true);
        }
        //バトル
        a = 2;
        if (battle.MaxDame >= rankup[a])
        {
            DataBObj[a].SetActive(false);
            DataObj[1].SetActive(true);
            DataObj[2].SetActive(true);
        }
        //資金
        a = 3;
        if (datakyara.kyarakei >= rankup[a])
        {
            DataBObj[a].SetActive(false);
            DataObj[1].SetActive(true);
            DataObj[2].SetActive(true);
        }
        a = 4;
        if (datakyara.kyarakeiLV >= rankup[a])
        {
            DataBObj[a].SetActive(false);
            DataObj[1].SetActive(true);
            DataObj[2].SetActive(true);
        }
        //資金
        a = 5;
        // The rank < 15 test is needed because the capped goal is 0, which any total would
        // otherwise meet.
        if (sikinnzenn >= rankup[a] && rank[a] < 15)
        {
            DataBObj[a].SetActive(false);
            DataObj[1].SetActive(true);
            DataObj[2].SetActive(true);
        }

        // DataBObj[6] is shown only once track 5 has reached its cap.
        if (rank[a] >= 15)
        {
            DataBObj[6].SetActive(true);
        }
        else
        {
            DataBObj[6].SetActive(false);
        }


        // Sprites load from Resources as coin/co plus rank+1, so rank 12 and every rank above it
        // use co13. Each coin's scale is reset to 1, and ranks 0–2 are then drawn at 0.9.
        for (int i = 0; i <= 5; i++)
        {
            Image imagep = coin[i].GetComponent<Image>();
            if (rank[i]+1 > 13)
            {
                imagep.sprite = Resources.Load<Sprite>("coin/co13");
            }
            else
            {
                imagep.sprite = Resources.Load<Sprite>("coin/co" + (rank[i] + 1));
            }
            coin[i].transform.localScale = new Vector3(1, 1, 1);
            if (rank[i] < 3)
            {
                coin[i].transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }
        }

    }

    /// <summary>
    /// endbutton raises se.toto[2] before closing; calling end directly closes the panel without
    /// that.
    /// </summary>
    public void endbutton()
    {
        se.toto[2] = 1;
        end();
    }
    public void end()
    {
        DataObj[0].SetActive(false);
    }

    //共通受取
    public void housyuukyoutuu(int i)
    {
        // Shared by all six claim buttons: rank N is raised and saved at once, and jissekigamenn
        // redraws so the new goal and reward replace the claimed ones.
        se.toto[13] = 1;
        rank[i]++;
        PlayerPrefs.SetInt("rank" + i, rank[i]);

        jissekigamenn();

    }
    /// <summary>
    /// Each housyuuN pays rankupH[N] before housyuukyoutuu raises the rank. Reversed, the payment
    /// would use the value recomputed for the next rank.
    /// </summary>
    public void housyuu0()
    {
        suuji.HenndouEna(rankupH[0]);
        housyuukyoutuu(0);
    }
    public void housyuu1()
    {
        suuji.HenndouMeisei(rankupH[1]);
        housyuukyoutuu(1);
    }
    public void housyuu2()
    {
        // Tracks 2 and 4 both pay through suuji.HenndouTike.
        suuji.HenndouTike(rankupH[2]);
        housyuukyoutuu(2);
    }
    public void housyuu3()
    {
        suuji.HenndouSikinn(rankupH[3]);
        housyuukyoutuu(3);
    }
    public void housyuu4()
    {
        suuji.HenndouTike(rankupH[4]);
        housyuukyoutuu(4);
    }
    public void housyuu5()
    {
        suuji.HenndouEna(rankupH[5]);
        housyuukyoutuu(5);
    }

}
