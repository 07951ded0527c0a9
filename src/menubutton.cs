/*
 * Runs the main menu scene. Start loads saved progress from PlayerPrefs into static arrays that
 * the data and timer classes (datakyara, databatoru, time, suuji, battle) also use, then opens the
 * home tab or the tutorial. The public methods are UI button callbacks for the tabs: home,
 * dispatch (hakenn), battle (bato), staff and training (kunnrenn), gacha and the "other" tab.
 * Update polls static flags that other classes set, such as kyaraitirann.yomiID for a list pick,
 * time.hakennkaisi for dispatch events, battle.BatoNow for battle phases and ZennMesseOpne for
 * popups. It acts once on each flag and usually resets it. menuiti holds the active tab and
 * decides what a pick means, akahazusi must run before a tab is rebuilt, and logowait.AllWait and
 * kikanntome lock input while a dialog is open.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class menubutton : MonoBehaviour
{
	/// <summary>
	/// When set to 1, the next gacha roll of any type takes its top-tier branch, and that branch
	/// sets it back to 0.
	/// </summary>
	public static int ataru;
	public TextMeshProUGUI heruputxt;
	public TextMeshProUGUI keytxt;
	public GameObject exGO;
	/// <summary>
	/// Icon sprites, assigned in the inspector.
	/// </summary>
	public Sprite[] kyaraIcon;
	public GameObject[] MenuObj;
	public Text[] MenuTxt;
	public GameObject[] tuikakyara;
	/// <summary>
	/// Number of staff slots shown: 36 normally, 48 once databatoru.Bkuria[186] is at least 1.
	/// Start and the battle-result branch of Update both recompute it.
	/// </summary>
	public static int SaidaiKyara;
	/// <summary>
	/// Saved under "verPP" with a default of 1.
	/// </summary>
	public static int ver;
	/// <summary>
	/// Tutorial progress. Below 999 the scene starts outside the normal tabs (menuiti 40). The
	/// daily login check needs at least 998, and gacha taps are refused while it is between 5 and
	/// 19.
	/// </summary>
	public static int TyuutoNow;
	/// <summary>
	/// Login-bonus day count. logubo raises it by one per new calendar day, and logubokeisann
	/// scales rewards by it.
	/// </summary>
	public static int login;
	/// <summary>
	/// now to labeljikann are scratch values for tokei. duration is used up while tokei splits it
	/// into hours, minutes and seconds.
	/// </summary>
	private int now;
	private int duration;
	private int jikann;
	private int funn;
	private int byou;
	private string labeljikann;
	public GameObject[] akawaku;
	public GameObject[] KouseiHome;
	public GameObject[] KouseiH;
	public GameObject KouseiB1;
	public GameObject[] KouseiBato;
	public GameObject KouseiKM;
	public GameObject KouseiK1;
	public GameObject KouseiK2;
	public GameObject KouseiK3;
	public GameObject KouseiKS1;
	public GameObject KouseiKS2;
	public GameObject KouseiKS3;
	public GameObject KouseiKS4;
	public GameObject zokubo1;
	public GameObject zokubo2;
	public GameObject zokubo3;
	public GameObject zokubo4;
	public GameObject monniti1;
	public GameObject monniti2;
	public GameObject monniti3;
	public GameObject monniti4;
	public GameObject[] KouseiSonota;
	public GameObject[] Senntakusi;
	/// <summary>
	/// Answer of the shared Yes/No dialog: 1 for Yes, 0 for No. yesunokyoutuu reads it together
	/// with SenntakuTaipu.
	/// </summary>
	public static int Yes;
	/// <summary>
	/// Says which action the shared dialog confirms: 1 cancel dispatch, 2 skip story or tutorial, 3
	/// boosted battle, 4 delete save data, 5 EXP boost, 6 EXP boost through an ad.
	/// </summary>
	public static int SenntakuTaipu;
	public Text[] SentakuText;
	/// <summary>
	/// Pending popup code. Update builds the popup when the code is at least 1 and AllWait is 0,
	/// and hikari clears it 0.1 s later.
	/// </summary>
	public static int ZennMesseOpne;
	/// <summary>
	/// ZennMesseGo is 1 while a popup is open. ZennMesseGo2 blocks closing it for the first 0.5 s
	/// so the tap that caused it cannot dismiss it.
	/// </summary>
	public int ZennMesseGo;
	public int ZennMesseGo2;
	/// <summary>
	/// Login-bonus amounts (fame, funds, tickets, energy) that logubokeisann fills and logubo
	/// applies.
	/// </summary>
	private int meisei;
	private int sikinn;
	private int tike;
	private int ena;
	/// <summary>
	/// Pulsed to 1 for 0.3 s after a tap on the featured staff shortens a running dispatch. A
	/// repeated tap restarts the 0.3 s.
	/// </summary>
	public static int kannbannOsi;
	/// <summary>
	/// Attribute filter for the staff list: 1 all, 2 to 4 one element each.
	/// </summary>
	public static int zokuseiiti;
	public GameObject kyarakettei;
	/// <summary>
	/// 1 while the staff selection list is open. The back handlers use it to tell list mode from
	/// tab mode.
	/// </summary>
	public static int itirantyuu;
	public Text baatext;
	public ScrollRect myScrollRect3;
	public Text[] upgure;
	public Text[] upgure2;
	public Text[] upgure3;
	public GameObject[] upgurefuka;
	/// <summary>
	/// Staff id featured on the home screen, 0 when none. It is saved under "kannbannPP".
	/// </summary>
	public static int kannbann;
	public Text hoseitext;
	public Text kannbannname;
	public Text[] kannmesse;
	public GameObject kannbannfukidasi;
	public static string syaname;
	/// <summary>
	/// Company grade. It rises by one on the first clear of a battle id that is a multiple of 10
	/// and below 100.
	/// </summary>
	public static int Guredo;
	/// <summary>
	/// Slot (1 to 3) being edited on the dispatch tab. syori also uses it as the slot within the
	/// current battle party.
	/// </summary>
	public static int hakennNo;
	/// <summary>
	/// Slot whose dispatch is being cancelled or reported. It is kept apart from hakennNo so a
	/// result can arrive while another slot is being edited.
	/// </summary>
	public static int hakennNo2;
	public static int hakennNoCM;
	public GameObject[] hakennIcon;
	private SpriteRenderer MainSpriteRenderer1;
	private SpriteRenderer MainSpriteRenderer2;
	private SpriteRenderer MainSpriteRenderer3;
	public GameObject[] hakennumu;
	public Text[] sute;
	public Text[] hakennsute;
	public Text[] hakennsute2;
	public static int hakennkann;
	public Text[] hakennmesse;
	public ScrollRect myScrollRect2;
	/// <summary>
	/// Battle party tab 1 to 3. Tab t uses bato[(t-1)*3+1] to bato[(t-1)*3+3], so tab 2 owns
	/// bato[4..6].
	/// </summary>
	public static int batotagu;
	public GameObject[] batoIcon;
	/// <summary>
	/// Slot (1 to 3) within the current party being edited.
	/// </summary>
	public static int batoNo;
	public Text[] batosute;
	public GameObject[] batoback;
	public GameObject[] batota;
	public GameObject[] batohake;
	public GameObject[] batokunn;
	public GameObject[] batoNosousa;
	/// <summary>
	/// Set to 1 by batogamenn when any member of the shown party is on dispatch (JYO 1).
	/// </summary>
	public static int batoruOk;
	/// <summary>
	/// Selected area. On the battle tab: 0 to 9 are normal areas, 100 rarity-limited, 190 unlock
	/// trials and 999 the map. On the dispatch tab: 0 short and 1 long dispatch lists.
	/// </summary>
	public static int SentakuKaisya;
	public ScrollRect myScrollRect;
	/// <summary>
	/// Pre-battle confirmation state: 0 off, 1 asks for a rebuild (Update calls batotop every frame
	/// while it is 1), 2 built.
	/// </summary>
	public static int BatoHensei;
	private GameObject prefabBATO;
	/// <summary>
	/// Added once to battle.BatoId by batogamenn after a win on stage 100 or above whose Next is 0,
	/// so the confirmation moves on to the following stage.
	/// </summary>
	public int kaihoutugi;
	/// <summary>
	/// ExpNow 1 means the EXP boost is active. ExpUse counts today's boosts: 0 none, 1 free boost
	/// used, 2 ad boost used. logubo resets ExpUse each new day.
	/// </summary>
	public static int ExpNow;
	public static int ExpUse;
	public Text[] syainn;
	public Text[] kupgure;
	public Text[] kupgure2;
	public Text[] kupgure3;
	public GameObject[] kupgurefuka;
	/// <summary>
	/// Training slot being edited, 0 when the staff tab only browses.
	/// </summary>
	public static int kunnrennNo;
	public GameObject[] kunnrennIcon;
	public Text[] ksuteA;
	public Text[] ksuteB;
	public Text[] ksuteC;
	public GameObject KouseiG1;
	public GameObject KouseiGN;
	public GameObject fuuiti;
	public GameObject fuuiti2;
	public GameObject fuuiti3;
	public GameObject fuuiti4;
	public GameObject fuuiti5;
	public GameObject fuuiti6;
	public GameObject fuuiti7;
	public Text tiket;
	/// <summary>
	/// 1 during a rapid roll, which skips the envelope animation and shows the result at once.
	/// </summary>
	public int renngatya;
	/// <summary>
	/// Index into se.toto played when the result shows. Higher tiers use higher indexes.
	/// </summary>
	public int otoyoyaku;
	/// <summary>
	/// Result tier from 1 (best) to 4. It chooses the effect prefab in gatyakekka2.
	/// </summary>
	public static int atari;
	/// <summary>
	/// Rarity band 1 to 8, recomputed from the drawn id in blocks of six: ids 1–6 give 1, and 43–48
	/// give 8.
	/// </summary>
	public static int reado;
	/// <summary>
	/// Delay before a reward draw shows its result. Normal draws set it to 9999, so they wait for a
	/// tap.
	/// </summary>
	public static float destime;
	public GameObject SousaFuuji;
	public GameObject[] gatyasinnkyuu;
	public Text kaburiup;
	public int gatyarenntome;
	/// <summary>
	/// Selected gacha type, which is also its ticket cost: 1, 20, 700 or 8000. Gatya1 subtracts it
	/// from suuji.tike.
	/// </summary>
	public static int GSyurui;
	/// <summary>
	/// Result of the last kyarasyuusyuu call.
	/// </summary>
	public int syuusyuusuu;
	/// <summary>
	/// 0 on the lowest tier of each table, so rapid rolls play no sound for common results.
	/// </summary>
	public int rennoto;
	/// <summary>
	/// Draw state: 0 idle, 1 envelope shown and waiting, 2 result shown. Gatya1 refuses new draws
	/// while it is 1 or more.
	/// </summary>
	public int gatyaW;
	/// <summary>
	/// 0 until the first tap on the envelope. After it, gatyakekka sets 1, and a fresh tap skips
	/// straight to the result.
	/// </summary>
	public static int gatyaD;
	/// <summary>
	/// Blocks a second tap on the draw button until gatyakekka2 clears it.
	/// </summary>
	public static int gatyaBotta;
	public ScrollRect myScrollRect4;
	public GameObject[] sutoObj;
	public ScrollRect myScrollRect5;
	public ScrollRect myScrollRect6;
	public GameObject[] SutoObj;
	/// <summary>
	/// Active tab: 0 home, 1 dispatch, 2 battle, 3 staff, 4 gacha, 5 other. It also indexes
	/// akawaku, so it must be 0 to 5 before akahazusi runs.
	/// </summary>
	public static int menuiti;
	/// <summary>
	/// Kept at 1 during Start so akahazusi plays no click sound when the home tab opens.
	/// </summary>
	private int otokesi;
	public Text youbi;
	public GameObject rogubo;
	/// <summary>
	/// clickwait 1 means a popup waits for any tap. clickwait2 stays 1 for the first 0.5 s (cleared
	/// by kurimati), so a tap in that time is ignored.
	/// </summary>
	private int clickwait;
	private int clickwait2;
	/// <summary>
	/// Countdown for the half-second refresh of dates, upgrade prices and training labels.
	/// </summary>
	private float timeleft2;
	/// <summary>
	/// maehakenn and maebatoru remember the last dispatch type and area shown. The list scrolls
	/// back to the top only when these change.
	/// </summary>
	private int maehakenn;
	private int maebatoru;
	/// <summary>
	/// Frames the current press has been held. At thresholdLong (20) it becomes a long press.
	/// </summary>
	private int presskeyFrames;
	/// <summary>
	/// 1 when the list opened for a detail view rather than a pick. Update skips pick handling
	/// while it is set, and its detail branch clears it.
	/// </summary>
	private int nagaosi;
	/// <summary>
	/// These per-slot arrays use indexes 1 to 3, and index 0 stays unused.
	/// </summary>
	public static int[] Upgure = new int[4];
	public static int[] upgurekane = new int[4];
	public static int[] hakenn = new int[4];
	public static int[] hakennid = new int[4];
	/// <summary>
	/// Three party tabs of three members each, at indexes 1 to 9.
	/// </summary>
	public static int[] bato = new int[10];
	public static int[] kUpgure = new int[4];
	public static int[] kupgurekane = new int[4];
	public static int[] kunnrenn = new int[4];
	/// <summary>
	/// Read flags, 1 once an entry has been opened: SutoNew for story chapters, KeyNew for key
	/// files, HeruNew for help pages.
	/// </summary>
	public static int[] SutoNew = new int[13];
	public static int[] KeyNew = new int[30];
	public static int[] HeruNew = new int[50];
	public static bool push = false;
	/// <summary>
	/// Input lock used with logowait.AllWait. While it is 1 the daily check and the name dialog do
	/// not start.
	/// </summary>
	public static int kikanntome;
	/// <summary>
	/// Scratch slots for prefab references loaded before Instantiate. Every list builder reuses
	/// them.
	/// </summary>
	private GameObject[] bobj = new GameObject[200];
	/// <summary>
	/// Set when battle 70 is cleared, so closing the grade popup queues area popup 7 next.
	/// </summary>
	private int KyotennOkawari;
	/// <summary>
	/// CMsyurui says which reward an ad grants: 1 boosted battle, 2 EXP boost, 3 halved dispatch
	/// time. CMgouhi 1 marks success and is cleared before each request.
	/// </summary>
	public static int CMsyurui;
	public static int CMgouhi;
	/// <summary>
	/// Purchase flags kept through a data reset by buttonDataSakujyo2.
	/// </summary>
	public static int[] kakikoko = new int[5];
	/// <summary>
	/// Day counter of a three-day event that ends by granting staff 26. 99 marks the grant draw in
	/// progress, and akahazusi and buttonkyaraModoru turn it back to 3.
	/// </summary>
	public static int nojya;
	/// <summary>
	/// Set by the daily check, so the event counter advances at most once per new day.
	/// </summary>
	public static int nojya2;
	/// <summary>
	/// One-time reward flags saved as "yoyakuPP0" and "yoyakuPP1".
	/// </summary>
	public static int[] yoyaku = new int[2];
	/// <summary>
	/// Frames a press must be held before it counts as a long press.
	/// </summary>
	private int thresholdLong = 20;
	/// <summary>
	/// First-open flags. The story, key and help lists scroll to the top only the first time they
	/// open.
	/// </summary>
	private int sutoiti;
	private int keyiti;
	private int heruiti;
	private int ruikei;

	private void Start()
	{
		// On screens under 1200 px high, when KAKINN[3] (the purchase behind popup 1003, banner
		// removal) is not owned and not in the editor, MenuObj[110] is replaced by MenuObj[111].
		if (Screen.height < 1200 && 0 == shop.KAKINN[3] && Application.platform != RuntimePlatform.WindowsEditor)
		{
			MenuObj[110].SetActive(false);
			MenuObj[111].SetActive(true);
		}
		// Writing the version back makes sure the key exists after the first launch.
		ver = PlayerPrefs.GetInt("verPP", 1);
		PlayerPrefs.SetInt("verPP", ver);
		VolumeSE.sevol = PlayerPrefs.GetFloat("volSE", 1f);
		login = PlayerPrefs.GetInt("loginPP");
		nojya = PlayerPrefs.GetInt("nojyaPP");
		TyuutoNow = PlayerPrefs.GetInt("TyuutoNowPP");
		syaname = PlayerPrefs.GetString("syanamePP", "モンスターカンパニー");
		syanameH();
		Guredo = PlayerPrefs.GetInt("GuredoPP");
		MenuTxt[5].text = "★" + Guredo;
		// These static tables are built before the loops below, because the loops and the status
		// texts index them.
		datakyara.DataBase();
		datahakenn.HakennData();
		databatoru.BatoruData();
		datatext.textData();
		bgm.Bgm[1] = 1;
		// Each staff id 1–48 is loaded and then saved straight away, so its key is rewritten with
		// the loaded value.
		for (int i = 1; i <= 48; i++)
		{
			datakyara.LvLoad(i);
			datakyara.LvSave(i);
			datakyara.LvSet(i);
			datakyara.ExpLoad(i);
			datakyara.ExpSave(i);
		}
		// Every JLoad finishes before any JSave starts.
		for (int j = 1; j <= 48; j++)
		{
			datakyara.JLoad(j);
		}
		for (int k = 1; k <= 48; k++)
		{
			datakyara.JSave(k);
		}
		for (int l = 1; l <= 3; l++)
		{
			datakyara.HAKELoad(l);
		}
		for (int m = 1; m <= 3; m++)
		{
			datakyara.HAKESave(m);
		}
		for (int n = 1; n <= 39; n++)
		{
			datakyara.HkennkuriasuuLoad(n);
		}
		for (int i = 1; i <= 39; i++)
		{
			datakyara.HkennkuriasuuSave(i);
		}
		for (int i = 1; i <= 199; i++)
		{
			datakyara.BatorukuriasuuLoad(i);
		}
		for (int i = 1; i <= 199; i++)
		{
			datakyara.BatorukuriasuuSave(i);
		}
		// Clearing battle 186 unlocks the last 12 staff slots, and the 12 extra list entries in
		// tuikakyara are turned on to match.
		if (1 <= databatoru.Bkuria[186])
		{
			SaidaiKyara = 48;
		}
		else
		{
			SaidaiKyara = 36;
		}
		if (SaidaiKyara == 48)
		{
			for (int i = 0; i < 12; i++)
			{
				tuikakyara[i].SetActive(true);
			}
		}
		for (int i = 1; i <= 3; i++)
		{
			// The default argument is the current static value, so a missing key keeps what the
			// array already holds, which is 0 on a fresh start.
			hakenn[i] = PlayerPrefs.GetInt("hakenn" + i, hakenn[i]);
		}
		for (int i = 1; i <= 9; i++)
		{
			bato[i] = PlayerPrefs.GetInt("bato" + i, bato[i]);
		}
		batotagu = PlayerPrefs.GetInt("batotaguPP", 1);
		for (int i = 1; i <= 3; i++)
		{
			kunnrenn[i] = PlayerPrefs.GetInt("kunnrenn" + i, kunnrenn[i]);
		}
		// Staff in training get JYO 2. An empty slot writes to JYO[0], which is why later checks
		// pair JYO 2 with an id above 0.
		for (int i = 1; i <= 3; i++)
		{
			datakyara.JYO[kunnrenn[i]] = 2;
		}
		kannbann = PlayerPrefs.GetInt("kannbannPP");
		suuji.jyousyousettei();
		for (int i = 1; i <= 3; i++)
		{
			Upgure[i] = PlayerPrefs.GetInt("UpgurePP" + i);
		}
		for (int i = 1; i <= 3; i++)
		{
			kUpgure[i] = PlayerPrefs.GetInt("kUpgurePP" + i);
		}
		for (int i = 0; i < 12; i++)
		{
			SutoNew[i] = PlayerPrefs.GetInt("SutoNewPP" + i);
		}
		for (int i = 0; i < 30; i++)
		{
			KeyNew[i] = PlayerPrefs.GetInt("KeyNewPP" + i);
		}
		for (int i = 0; i < 50; i++)
		{
			HeruNew[i] = PlayerPrefs.GetInt("HeruNewPP" + i);
		}
		// otokesi brackets the first buttonMain1 so the home tab opens silently. menuiti 40
		// (tutorial) matches none of the tab branches.
		otokesi = 1;
		if (TyuutoNow < 999)
		{
			menuiti = 40;
		}
		else
		{
			menuiti = 0;
			buttonMain1();
		}
		yoyaku[0] = PlayerPrefs.GetInt("yoyakuPP" + 0);
		yoyaku[1] = PlayerPrefs.GetInt("yoyakuPP" + 1);
		otokesi = 0;
		zokuseiiti = 1;
		// 1 is the normal energy multiplier. 1.3 marks a boosted battle and 99 a boost granted by
		// an ad.
		battle.ena10 = 1f;
		ExpNow = PlayerPrefs.GetInt("ExpNowPP");
		ExpUse = PlayerPrefs.GetInt("ExpUsePP");
		Exphyouji();
		// Runs the daily login check at once instead of waiting for the first half-second tick.
		riarukakuninn();
	}

	public void syanameH()
	{
		// Shows the company name. When the tutorial is at step 1 or the story is on scene 101, it
		// also advances the StorySinario counters.
		MenuTxt[8].text = syaname;
		if (TyuutoNow == 1)
		{
			StorySinario.me++;
			StorySinario.tikuA++;
		}
		if (Story.no == 101)
		{
			StorySinario.me++;
			StorySinario.tikuA++;
		}
	}

	public void syanameB(int i)
	{
		// Callers other than i == 1 are ignored while a popup or lock is active. i == 1 opens the
		// name dialog even then.
		if (i != 1 && (1 == logowait.AllWait || 1 == kikanntome))
		{
			return;
		}
		// The click sound plays only after tutorial step 1.
		if (1 < TyuutoNow)
		{
			se.toto[1] = 1;
		}
		MenuObj[16].SetActive(true);
		kikanntome = 1;
	}

	/// <summary>
	/// The name dialog's end-edit handler: takes the typed name, saves it and closes the dialog.
	/// </summary>
	public void syanameK(string s)
	{
		syaname = s;
		PlayerPrefs.SetString("syanamePP", syaname);
		syanameH();
		MenuObj[16].SetActive(false);
		// Releasing kikanntome lets the daily check and other dialogs run again.
		kikanntome = 0;
	}

	private void riarukakuninn()
	{
		// DayOfWeek turns into its English enum name, so each comparison matches one weekday and
		// sets that day's banner text.
		if ("" + System.DateTime.Now.DayOfWeek == "Sunday")
		{
			youbi.text = "日曜限定バトル出現！";
		}
		if ("" + System.DateTime.Now.DayOfWeek == "Monday")
		{
			youbi.text = "月曜限定バトル出現！";
		}
		if ("" + System.DateTime.Now.DayOfWeek == "Tuesday")
		{
			youbi.text = "火曜限定バトル出現！";
		}
		if ("" + System.DateTime.Now.DayOfWeek == "Wednesday")
		{
			youbi.text = "水曜限定バトル出現！";
		}
		if ("" + System.DateTime.Now.DayOfWeek == "Thursday")
		{
			youbi.text = "木曜限定バトル出現！";
		}
		if ("" + System.DateTime.Now.DayOfWeek == "Friday")
		{
			youbi.text = "金曜限定バトル出現！";
		}
		if ("" + System.DateTime.Now.DayOfWeek == "Saturday")
		{
			youbi.text = "土曜限定バトル出現！";
		}
		// A new calendar day is detected when the saved year, month or day differs from today. It
		// needs no open lock and a tutorial value of at least 998.
		if ((System.DateTime.Now.Year != PlayerPrefs.GetInt("year") || System.DateTime.Now.Month != PlayerPrefs.GetInt("month") || System.DateTime.Now.Day != PlayerPrefs.GetInt("day")) && 1 != logowait.AllWait && 1 != kikanntome && 998 <= TyuutoNow)
		{
			// The date is stored before logubo runs, so the half-second calls that follow see
			// today's date and the bonus is granted once per day.
			if (!Application.isShowingSplashScreen && 0 == logowait.AllWait)
			{
				PlayerPrefs.SetInt("year", System.DateTime.Now.Year);
				PlayerPrefs.SetInt("month", System.DateTime.Now.Month);
				PlayerPrefs.SetInt("day", System.DateTime.Now.Day);
				nojya2 = 1;
				logowait.AllWait = 1;
				logubo();
			}
		}
		// Training labels on the home screen: for slot i, MenuObj[79+i] holds the name, [82+i] the
		// level and [85+i] the EXP. Slot 1 uses 80, 83 and 86. All three are hidden when the name
		// is "No Data".
		for (int i = 1; i <= 3; i++)
		{
			MenuObj[79 + i].GetComponent<TextMeshProUGUI>().SetText(datakyara.NAME[kunnrenn[i]]);
			MenuObj[79 + i].SetActive(true);
			MenuObj[79 + i + 3].GetComponent<TextMeshProUGUI>().SetText("Lv:" + datakyara.LV[kunnrenn[i]]);
			MenuObj[79 + i + 3].SetActive(true);
			datakyara.HituyouExp(kunnrenn[i]);
			MenuObj[79 + i + 6].GetComponent<TextMeshProUGUI>().SetText("Exp " + datakyara.EXP[kunnrenn[i]] + "/" + datakyara.hituExp);
			MenuObj[79 + i + 6].SetActive(true);
			if (datakyara.NAME[kunnrenn[i]] == "No Data")
			{
				MenuObj[79 + i].SetActive(false);
				MenuObj[79 + i + 3].SetActive(false);
				MenuObj[79 + i + 6].SetActive(false);
			}
		}
	}

	private void Update()
	{
		// Writes the lock flags and timers into MenuTxt[22] every frame.
		MenuTxt[22].text = "clickwait:" + clickwait + "\nmenubutton.kikanntome:" + kikanntome + "\nlogowait.AllWait:" + logowait.AllWait + "\nBarunn.timeleft:" + (int)Barunn.timeleft + "\nshop.RisuButton:" + shop.RisuButton;
		// Closes the login-bonus popup or the event popup on the first tap after the 0.5 s guard,
		// and then releases AllWait.
		if (clickwait == 1 && Input.GetMouseButtonDown(0) && clickwait2 == 0)
		{
			logowait.AllWait = 0;
			se.toto[1] = 1;
			clickwait = 0;
			rogubo.SetActive(false);
			Debug.Log("kokokoko！");
			// While staff 26 is not owned: on event day 3 this switches to the staff tab and runs
			// a draw with TekiDoro 26. That draw costs no tickets and always yields staff 26, and
			// nojya 99 marks it as in progress.
			if (0 == datakyara.LV[26])
			{
				if (3 == nojya)
				{
					battle.TekiDoro = 26;
					gatyaW = 0;
					menuiti = 3;
					buttonMain4();
					akahazusi();
					Gatya1(0);
					battle.TekiDoro = 26;
					gatyaW = 0;
					nojya = 99;
				}
				else
				{
					MenuObj[75].SetActive(false);
				}
				// nojya2 is set only by the daily check, so the event counter advances once per
				// new day and stops at 3.
				if (nojya < 3 && nojya2 == 1)
				{
					nojya2 = 0;
					nojyade(0);
				}
			}
			// A one-time reward: +1000 funds and popup 1100. The flag is saved, so it never
			// repeats.
			if (yoyaku[0] == 0 && logowait.AllWait == 0)
			{
				suuji.sikinn += 1000;
				ZennMesseOpne = 1100;
				yoyaku[0] = 1;
				PlayerPrefs.SetInt("yoyakuPP" + 0, 1);
			}
		}
		// yomiID 2 means the staff list reported a pick in sentakuID. nagaosi and NagaKara being 0
		// make sure it was a plain pick and not a request for the detail view.
		if (kyaraitirann.yomiID == 2 && menuiti == 0 && nagaosi == 0 && UGuiLongPress.NagaKara == 0)
		{
			kannbann = kyaraitirann.sentakuID;
			PlayerPrefs.SetInt("kannbannPP", kannbann);
			suuji.jyousyousettei();
			buttonitirannModoru();
		}
		// Dispatch pick. If the staff already sits in a slot and is idle (JYO 0), that slot is
		// emptied but yomiID stays 2. On the next frame the pick falls through to the last branch
		// and lands in slot hakennNo, which moves the staff. A busy staff only gets the error
		// sound.
		if (kyaraitirann.yomiID == 2 && menuiti == 1 && nagaosi == 0 && UGuiLongPress.NagaKara == 0)
		{
			if (hakenn[1] == kyaraitirann.sentakuID)
			{
				if (datakyara.JYO[hakenn[1]] == 0)
				{
					hakenn[1] = 0;
				}
				else
				{
					se.toto[2] = 1;
					kyaraitirann.yomiID = 0;
				}
			}
			else if (hakenn[2] == kyaraitirann.sentakuID)
			{
				if (datakyara.JYO[hakenn[2]] == 0)
				{
					hakenn[2] = 0;
				}
				else
				{
					se.toto[2] = 1;
					kyaraitirann.yomiID = 0;
				}
			}
			else if (hakenn[3] == kyaraitirann.sentakuID)
			{
				if (datakyara.JYO[hakenn[3]] == 0)
				{
					hakenn[3] = 0;
				}
				else
				{
					se.toto[2] = 1;
					kyaraitirann.yomiID = 0;
				}
			}
			else
			{
				hakenn[hakennNo] = kyaraitirann.sentakuID;
				buttonitirannModoru();
			}
		}
		else if (kyaraitirann.yomiID == 2 && menuiti == 2 && nagaosi == 0 && UGuiLongPress.NagaKara == 0)
		{
			// Battle pick. The staff is first removed from every slot of the current party, then
			// placed at batoNo, so a party never holds one id twice. Tab 2 with batoNo 3 writes
			// bato[6].
			int offset = (batotagu - 1) * 3;
			for (int i = 1 + offset; i <= 3 + offset; i++)
			{
				if (bato[i] == kyaraitirann.sentakuID)
				{
					bato[i] = 0;
				}
			}
			bato[batoNo + offset] = kyaraitirann.sentakuID;
			buttonitirannModoru();
			kyaraitirann.yomiID = 0;
		}
		else if (kyaraitirann.yomiID == 2 && menuiti == 3 && kunnrennNo >= 1 && nagaosi == 0 && UGuiLongPress.NagaKara == 0)
		{
			// Training pick. A staff already in training is taken out of its old slot. Staff on
			// dispatch (JYO 1) are refused. Anyone else replaces the edited slot's occupant, who
			// is freed to JYO 0, and is marked JYO 2.
			if (kunnrenn[1] == kyaraitirann.sentakuID)
			{
				datakyara.JYO[kunnrenn[kunnrennNo]] = 0;
				kunnrenn[1] = 0;
			}
			else if (kunnrenn[2] == kyaraitirann.sentakuID)
			{
				datakyara.JYO[kunnrenn[kunnrennNo]] = 0;
				kunnrenn[2] = 0;
			}
			else if (kunnrenn[3] == kyaraitirann.sentakuID)
			{
				datakyara.JYO[kunnrenn[kunnrennNo]] = 0;
				kunnrenn[3] = 0;
			}
			if (hakenn[1] == kyaraitirann.sentakuID && datakyara.JYO[hakenn[1]] == 1)
			{
				se.toto[2] = 1;
				kyaraitirann.yomiID = 0;
			}
			else if (hakenn[2] == kyaraitirann.sentakuID && datakyara.JYO[hakenn[2]] == 1)
			{
				se.toto[2] = 1;
				kyaraitirann.yomiID = 0;
			}
			else if (hakenn[3] == kyaraitirann.sentakuID && datakyara.JYO[hakenn[3]] == 1)
			{
				se.toto[2] = 1;
				kyaraitirann.yomiID = 0;
			}
			else
			{
				datakyara.JYO[kunnrenn[kunnrennNo]] = 0;
				kunnrenn[kunnrennNo] = kyaraitirann.sentakuID;
				datakyara.JYO[kyaraitirann.sentakuID] = 2;
				buttonitirannModoru();
				kyaraitirann.yomiID = 0;
			}
		}
		else if (kyaraitirann.yomiID == 2)
		{
			MenuObj[30].SetActive(false);
			nagaosi = 0;
			kyaraitirann.yomiID = 1;
			se.toto[1] = 1;
			KouseiK1.SetActive(false);
			KouseiK2.SetActive(false);
			KouseiKS1.SetActive(true);
			KouseiKS2.SetActive(true);
			KouseiKS3.SetActive(true);
			KouseiKS4.SetActive(true);
			if (BatoHensei == 2)
			{
				KouseiB1.SetActive(false);
			}
			batoitirann.idH = 999;
			Invoke("nomabatokesi", 0f);
		}
		// time.hakennkaisi 2 means a dispatch has just started. On the dispatch tab the slot
		// switches to its running view, and elsewhere an open battle screen is refreshed, because
		// the busy member must now show as dispatched.
		if (time.hakennkaisi == 2 && menuiti == 1)
		{
			time.hakennkaisi = 0;
			hakennumu[hakennNo * 2 - 2].SetActive(false);
			hakennumu[hakennNo * 2 - 1].SetActive(true);
			hakenntopjyouhou(hakennid[hakennNo], hakennNo, hakenn[hakennNo]);
			KouseiH[0].SetActive(true);
			KouseiH[1].SetActive(false);
		}
		else if (time.hakennkaisi == 2)
		{
			time.hakennkaisi = 0;
			if (KouseiB1.gameObject.activeSelf)
			{
				batogamenn();
			}
		}
		// State 3 ends a dispatch in slot hakennNo2: the staff is freed and saved, the list is
		// forced to rebuild and the slot shows its idle view. Cancelling a dispatch and showing
		// its result both end here.
		if (time.hakennkaisi == 3)
		{
			kikanntome = 0;
			datakyara.JYO[hakenn[hakennNo2]] = 0;
			datakyara.JSave(hakenn[hakennNo2]);
			kyaraitirann.idm = 0;
			kyaraitirann.KyaraItirannKousinn = 1;
			time.hakennkaisi = 0;
			hakennumu[hakennNo2 * 2 - 2].SetActive(true);
			hakennumu[hakennNo2 * 2 - 1].SetActive(false);
			hakenngamenn();
			if (KouseiB1.gameObject.activeSelf)
			{
				batogamenn();
			}
		}
		// State 4 builds the result popup. Fame shows as half the funds and EXP as four times the
		// funds, so Hsikinn 300 shows fame 150 and EXP 1200. The "#" format prints an empty string
		// for 0.
		if (time.hakennkaisi == 4)
		{
			SocialC.iinn = hakenn[hakennNo2];
			SocialC.iinn2 = datakyara.HAKE[hakennNo2];
			Image component = hakennIcon[0].GetComponent<Image>();
			keisann.reakeisann(hakenn[hakennNo2]);
			component.sprite = Resources.Load<Sprite>("IconK/" + keisann.rea);
			if (time.hakennkahi == 1)
			{
				MenuObj[107].SetActive(true);
			}
			else if (time.hakennkahi == 0)
			{
				MenuObj[107].SetActive(false);
			}
			if (time.hakennkahi == 1)
			{
				messe.seikoumesse(hakenn[hakennNo2]);
			}
			else if (time.hakennkahi == 0)
			{
				messe.sippaimesse(hakenn[hakennNo2]);
			}
			hakennmesse[0].text = "" + kyarasyousai.me;
			hakennmesse[1].text = "" + kyarasyousai.me2;
			hakennmesse[2].text = "名声：" + ((int)(datahakenn.Hsikinn[datakyara.HAKE[hakennNo2]] * 0.5f)).ToString("#") + "\n資金：" + datahakenn.Hsikinn[datakyara.HAKE[hakennNo2]] + "\nガチャチケ：" + datahakenn.Htike[datakyara.HAKE[hakennNo2]] + "\nエナジー：" + datahakenn.Hena[datakyara.HAKE[hakennNo2]] + "\nEXP：" + (datahakenn.Hsikinn[datakyara.HAKE[hakennNo2]] * 4).ToString("#");
			hakennmesse[3].text = "■ " + datahakenn.Hname[datakyara.HAKE[hakennNo2]] + " ■";
			// EXP is granted only on success and never for assignment 39. That assignment is the
			// training dispatch set by syugyou, which shows a level-cap message instead.
			if (time.hakennkahi == 1 && datakyara.HAKE[hakennNo2] != 39)
			{
				datakyara.Expkeisann(hakenn[hakennNo2], datahakenn.Hsikinn[datakyara.HAKE[hakennNo2]] * 4);
			}
			if (datakyara.HAKE[hakennNo2] == 39)
			{
				hakennmesse[3].text = "最大レべルの上限アップ！";
				hakennmesse[5].text = "ＬＶアップ！\n" + (datakyara.LV[hakenn[hakennNo2]] - 1) + " → " + datakyara.LV[hakenn[hakennNo2]];
			}
			datakyara.HituyouExp(hakenn[hakennNo2]);
			// Lvato and Lvmae are compared after HituyouExp. Otherwise the Next text uses font 32
			// from level 100 (with a line break from 300), and font 35 below that.
			if (datakyara.Lvato > datakyara.Lvmae)
			{
				time.LvupDayo = 0;
				hakennmesse[4].text = "<i>ＬＶアップ！\n" + datakyara.Lvmae + " → " + datakyara.Lvato + "</i>";
			}
			else if (datakyara.LV[hakenn[hakennNo2]] >= 300)
			{
				hakennmesse[4].text = "<size=32><color=#ffffffff>Next\n" + datakyara.EXP[hakenn[hakennNo2]] + "\n / " + datakyara.hituExp + "</color></size>";
			}
			else if (datakyara.LV[hakenn[hakennNo2]] >= 100)
			{
				hakennmesse[4].text = "<size=32><color=#ffffffff>Next\n" + datakyara.EXP[hakenn[hakennNo2]] + " / " + datakyara.hituExp + "</color></size>";
			}
			else
			{
				hakennmesse[4].text = "<size=35><color=#ffffffff>Next\n" + datakyara.EXP[hakenn[hakennNo2]] + " / " + datakyara.hituExp + "</color></size>";
			}
			jisseki component2 = GetComponent<jisseki>();
			component2.jissekikakuninn();
			// Moves to state 3, which runs on the next frame because the state 3 check comes
			// earlier in Update.
			time.hakennkaisi = 3;
		}
		// BatoNow 1 is set by batokaisi when a battle starts: the map and lists are hidden and the
		// battle frame is shown.
		if (battle.BatoNow == 1)
		{
			KouseiB1.SetActive(false);
			batoitirann.idH = 999;
			Invoke("nomabatokesi", 0f);
			KouseiBato[4].SetActive(true);
			KouseiBato[5].SetActive(true);
		}
		// BatoNow 13 asks for the post-battle reward draw. It moves to 14 at once, so the draw
		// runs once, and buttonkyaraModoru later moves it to 15.
		if (battle.BatoNow == 13)
		{
			battle.BatoNow = 14;
			gatyasinnkyuu[3].SetActive(true);
			gatyaW = 0;
			Gatya1(0);
			MenuObj[29].SetActive(true);
		}
		// BatoNow 99 means the battle is over. This restores the menu and handles the win rewards.
		if (battle.BatoNow == 99)
		{
			gatyasinnkyuu[3].SetActive(false);
			bgm.Bgm[1] = 1;
			batobuttonSakusei();
			MenuObj[29].SetActive(false);
			KouseiBato[4].SetActive(false);
			KouseiBato[5].SetActive(false);
			battle.BatoNow = 0;
			battle.ena10 = 1f;
			kaihoutugi = 0;
			Exphyouji();
			ZennMesseOpne = 0;
			if (100 <= battle.BatoId)
			{
				BatoHensei = 1;
			}
			if (battle.Bsyouhai == 1)
			{
				// A win on stage 100 or above with Next 0 sets kaihoutugi, so the rebuilt
				// confirmation moves on to the next stage.
				if (100 <= battle.BatoId && 0 == databatoru.Next[battle.BatoId])
				{
					kaihoutugi = 1;
					BatoHensei = 1;
				}
				// The first clear (Bkuria exactly 1) of battle 10, 20, …, 90 raises the grade and
				// queues popup 50. Clearing battle 70 also chains popup 7 after it.
				if (0 == battle.BatoId % 10 && 1 == databatoru.Bkuria[battle.BatoId] && battle.BatoId < 100)
				{
					ZennMesseOpne = 50;
					Guredo++;
					PlayerPrefs.SetInt("GuredoPP", Guredo);
					MenuTxt[5].text = "★" + Guredo;
					if (battle.BatoId == 70)
					{
						KyotennOkawari = 1;
					}
				}
				else if (0 == battle.BatoId % 5 && 1 == databatoru.Bkuria[battle.BatoId] && battle.BatoId < 60)
				{
					ZennMesseOpne = (battle.BatoId - 5) / 10 + 1;
				}
				else
				{
					kikanntome = 0;
				}
				// Battles 141–199 queue popup id + 200, so 186 gives 386. SaidaiKyara is
				// recomputed here because clearing 186 unlocks the extra staff slots.
				for (int i = 141; i < 200; i++)
				{
					if (1 == databatoru.Bkuria[i] && battle.BatoId == i)
					{
						ZennMesseOpne = i + 200;
						kikanntome = 1;
						if (1 <= databatoru.Bkuria[186])
						{
							SaidaiKyara = 48;
						}
						else
						{
							SaidaiKyara = 36;
						}
						if (SaidaiKyara == 48)
						{
							for (int j = 0; j < 12; j++)
							{
								tuikakyara[j].SetActive(true);
							}
						}
					}
				}
			}
			else
			{
				kikanntome = 0;
			}
			KouseiB1.SetActive(true);
			// A win on a stage whose Next is 1 returns to the battle map. Any other result goes
			// back to the party screen.
			if (1 == databatoru.Next[battle.BatoId] && battle.Bsyouhai == 1)
			{
				buttonMain3();
				batoitirann.idH = 999;
				Invoke("nomabatokesi", 0f);
			}
			else
			{
				batogamenn();
			}
			jisseki component3 = GetComponent<jisseki>();
			component3.jissekikakuninn();
		}
		// batogamenn sets BatoHensei to 2 once it builds the confirmation. On the map (999) it
		// stays 1, so this runs every frame.
		if (BatoHensei == 1)
		{
			batotop();
		}
		// Work that is too heavy for every frame runs every 0.5 s.
		timeleft2 -= Time.deltaTime;
		if (timeleft2 <= 0f)
		{
			timeleft2 = 0.5f;
			riarukakuninn();
			homuupgure();
			kunnrennupgure();
		}
		// The staff tab is redrawn every frame so training EXP updates live.
		if (menuiti == 3)
		{
			kunnrenngamenn();
		}
		// Before the first tap (gatyaD 0), holding the button reveals the envelope through
		// gatyakekka instead of the 99999 s timeout. After that, a fresh press skips the 0.3 s
		// wait. The forced staff-26 draw ignores taps.
		if (Input.GetMouseButton(0) && gatyaW == 1 && battle.TekiDoro != 26 && gatyaD == 0)
		{
			CancelInvoke("gatyakekka");
			gatyakekka();
		}
		else if (Input.GetMouseButtonDown(0) && gatyaW == 1 && battle.TekiDoro != 26 && gatyaD == 1)
		{
			Dest.efedesu = 1;
			CancelInvoke("gatyakekka2");
			gatyakekka2();
		}
		else if (Input.GetMouseButtonDown(0) && gatyaW == 1 && battle.TekiDoro != 26 && gatyaD == 2)
		{
			Dest.efedesu = 1;
			CancelInvoke("gatyakekka2");
			gatyakekka2();
		}
		// osikko.osiko 1 runs rapid rolls. gatyarenntome allows one roll until rentoutuduku clears
		// it 0.05 s later.
		if (osikko.osiko == 1 && gatyarenntome == 0)
		{
			gatyarenntome = 1;
			MenuObj[34].SetActive(true);
			Gatya1(1);
		}
		else if (osikko.osiko == 0)
		{
			MenuObj[34].SetActive(false);
		}
		// Builds the popup for ZennMesseOpne and locks input. Codes: 1–8 area unlocks, 50 grade
		// up, 101–199 story chapters, 201–206 feature notices (MenuObj[17]), 341–359 login-bonus
		// levels, 361–370 and 381–389 battle and gacha unlocks, 1001–1004 purchases, 1100–1102
		// reward notices.
		if (1 <= ZennMesseOpne && 0 == logowait.AllWait)
		{
			kikanntome = 1;
			logowait.AllWait = 1;
			MenuObj[1].SetActive(false);
			MenuObj[17].SetActive(false);
			if (ZennMesseOpne == 1)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『ノンビリ街』と\nバトル出来るようになりました！";
			}
			else if (ZennMesseOpne == 2)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『サムイ村』と\nバトル出来るようになりました！";
			}
			else if (ZennMesseOpne == 3)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『忘却の森』と\nバトル出来るようになりました！";
			}
			else if (ZennMesseOpne == 4)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『ホットシティ』と\nバトル出来るようになりました！";
			}
			else if (ZennMesseOpne == 5)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『アイスフィールド』と\nバトル出来るようになりました！";
			}
			else if (ZennMesseOpne == 6)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『果ての村』と\nバトル出来るようになりました！";
			}
			else if (ZennMesseOpne == 7)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『消滅都市』と\nバトル出来るようになりました！";
			}
			else if (ZennMesseOpne == 8)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『ラストヘブン』と\nバトル出来るようになりました！";
			}
			else if (ZennMesseOpne == 50)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "会社のグレードが" + Guredo + "にアップ！\n(派遣で得られる報酬が上昇しました)";
				// Dispatch rewards depend on the grade, so the table is rebuilt.
				datahakenn.HakennData();
			}
			else if (ZennMesseOpne >= 101 && ZennMesseOpne <= 199)
			{
				MenuObj[1].SetActive(true);
				// Chapter number = total staff / 6 - 1. With 18 staff it shows chapter 2, 54 gives
				// the final chapter and 60 the epilogue.
				if (datakyara.kyarakei / 6 - 1 == 9)
				{
					MenuTxt[3].text = "ストーリーにエピローグが追加されました！\n(その他の項目から見られます)";
				}
				else if (datakyara.kyarakei / 6 - 1 == 8)
				{
					MenuTxt[3].text = "ストーリー最終話が追加されました！\n(その他の項目から見られます)";
				}
				else
				{
					MenuTxt[3].text = "ストーリー第" + ("" + (datakyara.kyarakei / 6 - 1)).ToUpper() + "話が追加されました！\n(その他の項目から見られます)";
				}
			}
			else if (ZennMesseOpne == 201)
			{
				MenuObj[17].SetActive(true);
				MenuTxt[10].text = "バトルマップに『解放試験』が追加！\n(高難易度のバトルに勝利することで、\n新しいガチャが追加されたりなどの特典が\nもらえるモードです)";
			}
			else if (ZennMesseOpne == 202)
			{
				MenuObj[17].SetActive(true);
				MenuTxt[10].text = "派遣に『長期派遣』が追加されました！\n(長時間放置可能な派遣なので、\nアプリ終了前の実行がオススメです)";
			}
			else if (ZennMesseOpne == 203)
			{
				MenuObj[17].SetActive(true);
				MenuTxt[10].text = "ホームで『看板社員』の設定を追加！\n(ホームで看板社員を設定すると、\n自動収入が得られます)";
			}
			else if (ZennMesseOpne == 204)
			{
				MenuObj[17].SetActive(true);
				MenuTxt[10].text = "社員内に『訓練所』が追加されました！\n(訓練所に社員を登録すると、自動的に\n経験値が獲得できます)";
			}
			else if (ZennMesseOpne == 205)
			{
				MenuObj[17].SetActive(true);
				MenuTxt[10].text = "派遣に『曜日派遣』が追加されました！\n(曜日限定の特色のある派遣が選べます)";
			}
			else if (ZennMesseOpne == 206)
			{
				MenuObj[17].SetActive(true);
				MenuTxt[10].text = "バトルに『経験値１０倍モード』が追加！\n(１日１回、勝利経験値を１０倍にします)";
			}
			else if (ZennMesseOpne == 341)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV2にアップしました！";
			}
			else if (ZennMesseOpne == 342)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV3にアップしました！";
			}
			else if (ZennMesseOpne == 343)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV4にアップしました！";
			}
			else if (ZennMesseOpne == 344)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV5にアップしました！";
			}
			else if (ZennMesseOpne == 345)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV6にアップしました！";
			}
			else if (ZennMesseOpne == 346)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV7にアップしました！";
			}
			else if (ZennMesseOpne == 347)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV8にアップしました！";
			}
			else if (ZennMesseOpne == 348)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV9にアップしました！";
			}
			else if (ZennMesseOpne == 349)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV10にアップしました！";
			}
			else if (ZennMesseOpne == 350)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV11にアップしました！";
			}
			else if (ZennMesseOpne == 351)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV12にアップしました！";
			}
			else if (ZennMesseOpne == 352)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV13にアップしました！";
			}
			else if (ZennMesseOpne == 353)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV14にアップしました！";
			}
			else if (ZennMesseOpne == 354)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV15にアップしました！";
			}
			else if (ZennMesseOpne == 355)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV16にアップしました！";
			}
			else if (ZennMesseOpne == 356)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV17にアップしました！";
			}
			else if (ZennMesseOpne == 357)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV18にアップしました！";
			}
			else if (ZennMesseOpne == 358)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV19にアップしました！";
			}
			else if (ZennMesseOpne == 359)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ログインボーナスの報酬が\nLV20にアップしました！";
			}
			else if (ZennMesseOpne == 361)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "バトルマップに『レア限定』が追加！\n(特定レア限定参加のバトルです)";
			}
			else if (ZennMesseOpne == 362)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『レア限定』バトルにＮ+が追加！";
			}
			else if (ZennMesseOpne == 363)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『レア限定』バトルにＲが追加！";
			}
			else if (ZennMesseOpne == 364)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『レア限定』バトルにＲ+が追加！";
			}
			else if (ZennMesseOpne == 365)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『レア限定』バトルにＳＲが追加！";
			}
			else if (ZennMesseOpne == 366)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『レア限定』バトルにＳＲ+が追加！";
			}
			else if (ZennMesseOpne == 367)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『レア限定』バトルにＳＳＲが追加！";
			}
			else if (ZennMesseOpne == 368)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『レア限定』バトルにＳＳＲ+が追加！";
			}
			else if (ZennMesseOpne == 369)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『レア限定』バトルにＵＲが追加！";
			}
			else if (ZennMesseOpne == 370)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『レア限定』バトルにＵＲ+が追加！";
			}
			else if (ZennMesseOpne == 382)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『レアガチャ』が追加されました！";
			}
			else if (ZennMesseOpne == 381)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ノーマルガチャに『連投』ボタンが\n追加されました！\n(※ボタンは結果画面にあります)";
			}
			else if (ZennMesseOpne == 384)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『Ｓレアガチャ』が追加されました！";
			}
			else if (ZennMesseOpne == 383)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "レアガチャに『連投』ボタンが\n追加されました！\n(※ボタンは結果画面にあります)";
			}
			else if (ZennMesseOpne == 386)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『ＳＳレアガチャ』が追加されました！";
			}
			else if (ZennMesseOpne == 385)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "Ｓレアガチャに『連投』ボタンが\n追加されました！\n(※ボタンは結果画面にあります)";
			}
			else if (ZennMesseOpne == 387)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "ＳＳレアガチャに『連投』ボタンが\n追加されました！\n(※ボタンは結果画面にあります)";
			}
			else if (ZennMesseOpne == 388)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "『Ｕレアガチャ』が追加されました！";
			}
			else if (ZennMesseOpne == 389)
			{
				MenuObj[1].SetActive(true);
				MenuTxt[3].text = "Ｕレアガチャに『連投』ボタンが\n追加されました！";
			}
			else if (ZennMesseOpne == 1001)
			{
				MenuObj[1].SetActive(true);
				MenuObj[68].SetActive(true);
				MenuTxt[3].text = "『派遣』で３つ目の派遣枠が\n使えるようになりました！";
			}
			else if (ZennMesseOpne == 1002)
			{
				MenuObj[1].SetActive(true);
				MenuObj[68].SetActive(true);
				MenuTxt[3].text = "『社員』で３つ目の訓練所枠が\n使えるようになりました！";
			}
			else if (ZennMesseOpne == 1003)
			{
				MenuObj[1].SetActive(true);
				MenuObj[68].SetActive(true);
				MenuTxt[3].text = "画面下のバナー広告が\n削除されました！\n(※タイトルへ戻ると消えます)";
			}
			else if (ZennMesseOpne == 1004)
			{
				MenuObj[1].SetActive(true);
				MenuObj[68].SetActive(true);
				MenuTxt[3].text = "購入状態が復元されました！\n(※バナー削除は要タイトルへ戻る)";
			}
			else if (ZennMesseOpne == 1100)
			{
				MenuObj[1].SetActive(true);
				MenuObj[125].SetActive(true);
				MenuTxt[3].text = "予約トップ10様にて沢山の予約\nありがとうございました！\n資金1000を贈呈いたします！";
			}
			else if (ZennMesseOpne == 1101)
			{
				MenuObj[1].SetActive(true);
				MenuObj[125].SetActive(true);
				MenuTxt[3].text = "予約トップ10様にて予約いただき\nありがとうございました！\nガチャチケ20枚贈呈いたします！";
			}
			else if (ZennMesseOpne == 1102)
			{
				MenuObj[1].SetActive(true);
				MenuObj[125].SetActive(true);
				MenuTxt[3].text = "※予約特典のガチャチケは\nすでに受け取り済みです";
			}
			else if (ZennMesseOpne == 114514)
			{
				MenuObj[1].SetActive(true);
				// The key file index comes from the rank: rank 30 shows datatext.key[2].
				int keyNo = suuji.rannku / 10;
				MenuTxt[3].text = "キーファイルが追加されました！\n『 " + datatext.key[keyNo - 1] + " 』";
			}
			// hikari clears ZennMesseOpne after 0.1 s, so the popup is built once. Until then
			// AllWait 1 stops this block from running again.
			ZennMesseGo = 1;
			ZennMesseGo2 = 1;
			Invoke("Zennkurimati", 0.5f);
			Invoke("hikari", 0.1f);
		}
		// suuji raises RunkBato. An open battle screen is refreshed and the flag is cleared.
		if (1 == suuji.RunkBato)
		{
			if (KouseiB1.gameObject.activeSelf)
			{
				batogamenn();
			}
			suuji.RunkBato = 0;
		}
		// push is set by PushDown. After 20 frames held, the press opens the detail view of the
		// slot's staff. Only the home and dispatch tabs update sentakuID here; other tabs reuse
		// the previous value.
		if (push)
		{
			presskeyFrames++;
			if (thresholdLong <= presskeyFrames)
			{
				nagaosi = 1;
				akahazusi();
				push = false;
				presskeyFrames = 0;
				if (menuiti == 0)
				{
					kyaraitirann.sentakuID = kannbann;
				}
				else if (menuiti == 1)
				{
					kyaraitirann.sentakuID = hakenn[hakennNo];
				}
				// With nagaosi 1 this pick is skipped by the pick branches and reaches the
				// detail-view branch on the next frame.
				kyaraitirann.yomiID = 2;
			}
		}
	}

	public void ZennMessbutton()
	{
		// The popup closes only after the 0.5 s guard. If the first purchase is owned and the
		// others are not, the shop for the first unowned item i opens instead, ZennMesseOpne
		// becomes 1000 + i and AllWait is released, so the next Update rebuilds the popup with
		// that text.
		if (ZennMesseGo == 1 && ZennMesseGo2 == 0)
		{
			if (shop.KAKINN[0] == 1 && shop.KAKINN[1] + shop.KAKINN[2] + shop.KAKINN[3] < 3)
			{
				for (int i = 1; i <= 3; i++)
				{
					shop component = GetComponent<shop>();
					if (shop.KAKINN[i] == 0)
					{
						component.open(i);
						ZennMesseOpne = 1000 + i;
						component.shopgamenn();
						break;
					}
				}
				logowait.AllWait = 0;
			}
			else
			{
				se.toto[1] = 1;
				ZennMesseGo = 0;
				MenuObj[1].SetActive(false);
				MenuObj[17].SetActive(false);
				MenuObj[68].SetActive(false);
				MenuObj[125].SetActive(false);
				logowait.AllWait = 0;
				kikanntome = 0;
				// After the grade popup for battle 70, the area-7 popup is queued.
				if (KyotennOkawari == 1)
				{
					ZennMesseOpne = 7;
					KyotennOkawari = 0;
				}
			}
		}
	}

	private void Zennkurimati()
	{
		ZennMesseGo2 = 0;
	}

	private void hikari()
	{
		// While shop.RisuButton is 1, the popup code is dropped with no sound or effect.
		if (shop.RisuButton == 1)
		{
			ZennMesseOpne = 0;
			return;
		}
		// Purchase popups (1001–1004) use sound 6, and the others sound 24.
		if (1001 <= ZennMesseOpne && ZennMesseOpne <= 1004)
		{
			se.toto[6] = 1;
		}
		else
		{
			se.toto[24] = 1;
		}
		ZennMesseOpne = 0;
		// Spawns the highlight effect at the popup's position.
		GameObject obj = (GameObject)Resources.Load("Prefabs/skillAttack");
		obj.transform.position = MenuObj[1].transform.position;
		Object.Instantiate(obj, obj.transform.position, Quaternion.identity);
	}

	/// <summary>
	/// Starts counting the hold in Update.
	/// </summary>
	public void PushDown()
	{
		push = true;
	}

	/// <summary>
	/// These slot variants open the detail view at once through syori, which also cancels the hold
	/// timer.
	/// </summary>
	public void PushDownH()
	{
		hakennNo = 1;
		push = true;
		syori();
	}

	public void PushDown1()
	{
		hakennNo = 1;
		push = true;
		syori();
	}

	public void PushDown2()
	{
		hakennNo = 2;
		push = true;
		syori();
	}

	public void PushDown3()
	{
		hakennNo = 3;
		push = true;
		syori();
	}

	/// <summary>
	/// Releasing before 20 frames cancels the long press.
	/// </summary>
	public void PushUp()
	{
		presskeyFrames = 0;
		push = false;
	}

	/// <summary>
	/// Opens the detail view for the staff in the pressed slot of the active tab, and does nothing
	/// when the slot is empty. On the battle tab the index is hakennNo + offset, so tab 3, slot 2
	/// reads bato[8].
	/// </summary>
	public void syori()
	{
		push = false;
		presskeyFrames = 0;
		int offset = (batotagu - 1) * 3;
		if (menuiti == 0 && 0 < kannbann)
		{
			nagaosi = 1;
			akahazusi();
			kyaraitirann.sentakuID = kannbann;
			kyaraitirann.yomiID = 2;
		}
		else if (menuiti == 1 && 0 < hakenn[hakennNo])
		{
			nagaosi = 1;
			akahazusi();
			kyaraitirann.sentakuID = hakenn[hakennNo];
			kyaraitirann.yomiID = 2;
		}
		else if (menuiti == 2 && 0 < bato[hakennNo + offset] && SentakuKaisya < 999)
		{
			nagaosi = 1;
			kyarasyousai.SentoumaeMikata = 1;
			kyaraitirann.sentakuID = bato[hakennNo + offset];
			kyaraitirann.yomiID = 2;
		}
		else if (menuiti == 2 && 0 < bato[hakennNo + offset])
		{
			nagaosi = 1;
			akahazusi();
			kyaraitirann.sentakuID = bato[hakennNo + offset];
			kyaraitirann.yomiID = 2;
		}
		else if (menuiti == 3 && 0 < kunnrenn[hakennNo])
		{
			nagaosi = 1;
			akahazusi();
			kyaraitirann.sentakuID = kunnrenn[hakennNo];
			kyaraitirann.yomiID = 2;
		}
	}

	/// <summary>
	/// Daily login bonus. It raises and saves the day count, resets the daily EXP boost count,
	/// computes and applies the rewards and opens the popup. If a boost was used yesterday,
	/// MenuObj[64] is shown.
	/// </summary>
	private void logubo()
	{
		se.toto[6] = 1;
		login++;
		PlayerPrefs.SetInt("loginPP", login);
		if (1 <= ExpUse)
		{
			MenuObj[64].SetActive(true);
		}
		else
		{
			MenuObj[64].SetActive(false);
		}
		ExpUse = 0;
		PlayerPrefs.SetInt("ExpUsePP", ExpUse);
		Exphyouji();
		logubokeisann();
		suuji.HenndouMeisei(meisei);
		suuji.HenndouSikinn(sikinn);
		suuji.HenndouTike(tike);
		suuji.HenndouEna(ena);
		MenuTxt[13].text = "ログイン" + login + "日目！";
		MenuTxt[14].text = "名声：" + meisei + "\n資金：" + sikinn + "\nガチャチケ：" + tike + "\nエナジー：" + ena;
		rogubo.SetActive(true);
		// clickwait arms the tap-to-close handler in Update, and kurimati lifts the 0.5 s guard.
		clickwait = 1;
		clickwait2 = 1;
		logowait.AllWait = 1;
		Invoke("kurimati", 0.5f);
		jisseki component = GetComponent<jisseki>();
		component.jissekikakuninn();
	}

	private void kurimati()
	{
		clickwait2 = 0;
	}

	/// <summary>
	/// The bonus level comes from the highest cleared battle among 141–159 minus 140, and is 0 if
	/// none is cleared. Example: only 142 cleared gives level 2. With login 3: fame 410, funds
	/// 2430, tickets 161, energy 410. After tier++ to 3 the daily growth adds 9·10·2, 9·20·2, 9·2
	/// and 9·5·2, giving fame 590, funds 2790 (×1.5 = 4185), tickets 179, energy 500.
	/// </summary>
	public void logubokeisann()
	{
		meisei = 10;
		sikinn = 30;
		tike = 1;
		ena = 10;
		int tier = 0;
		// i rises, so the last match is the highest cleared id.
		for (int i = 141; i < 160; i++)
		{
			if (1 <= databatoru.Bkuria[i])
			{
				tier = i - 140;
			}
		}
		// Shown level is tier + 1, so the 342 popup ("LV3") matches clearing battle 142.
		MenuTxt[23].text = "ログインボーナスＬｖ" + (tier + 1);
		if (tier == 1 || tier == 2)
		{
			meisei += tier * tier * 100;
			sikinn += tier * tier * 600;
			tike += tier * tier * 40;
			ena += tier * tier * 100;
		}
		else
		{
			meisei += tier * tier * 200;
			sikinn += tier * tier * 1200;
			tike += tier * tier * 75;
			ena += tier * tier * 200;
		}
		tier++;
		// login was already raised by logubo, so day 1 adds no growth.
		meisei += tier * tier * 10 * (login - 1);
		sikinn += tier * tier * 20 * (login - 1);
		tike += tier * tier * (login - 1);
		ena += tier * tier * 5 * (login - 1);
		// tier already includes +1 here, so tier >= 4 means bonus level 3 or more. The else branch
		// applies to every lower level.
		if (tier >= 4)
		{
			sikinn = (int)(sikinn * 2f);
			tike = (int)(tike * 1.5f);
		}
		else if (tier >= 1)
		{
			sikinn = (int)(sikinn * 1.5f);
		}
		// The Barunn fields receive the same amounts.
		Barunn.sikinn = sikinn;
		Barunn.tike = tike;
		Barunn.ena = ena;
	}

	public void nojyade(int i)
	{
		// Once staff 26 is owned the event popup never appears.
		if (1 <= datakyara.LV[26])
		{
			return;
		}
		if (i == 1)
		{
			se.toto[1] = 1;
		}
		// i == 0 comes from the daily check and advances and saves the day. i == 1 only reopens
		// the popup, with a click sound.
		if (i == 0)
		{
			nojya++;
			PlayerPrefs.SetInt("nojyaPP", nojya);
			if (menuiti == 0)
			{
				homejynnbi();
			}
			Invoke("hikari", 0.1f);
			clickwait2 = 1;
			logowait.AllWait = 1;
			Invoke("kurimati", 0.5f);
		}
		clickwait = 1;
		MenuObj[75].SetActive(true);
		// MenuObj[76] and MenuObj[77] are hidden from days 2 and 3.
		if (2 <= nojya)
		{
			MenuObj[76].SetActive(false);
		}
		if (3 <= nojya)
		{
			MenuObj[77].SetActive(false);
		}
		if (nojya == 2)
		{
			MenuTxt[31].text = "２日目！ いよいよ明日なのじゃー！";
		}
		else if (nojya == 3)
		{
			MenuTxt[31].text = "よく３日間待ったのじゃ！";
		}
	}

	public void tegami()
	{
		se.toto[1] = 1;
		logowait.AllWait = 1;
		MenuObj[114].SetActive(true);
		// Bkuria[184] going from 1 to 2 marks the letter as read, and homejynnbi shows its icon
		// only while the value is 1.
		if (databatoru.Bkuria[184] == 1)
		{
			databatoru.Bkuria[184] = 2;
		}
		datakyara.BatorukuriasuuSave(184);
	}

	public void tegami2()
	{
		se.toto[1] = 1;
		MenuObj[114].SetActive(false);
		MenuObj[116].SetActive(true);
	}

	public void tegami3()
	{
		se.toto[1] = 1;
		logowait.AllWait = 0;
		MenuObj[116].SetActive(false);
		akahazusi();
		buttonMain6();
		shop component = GetComponent<shop>();
		component.shopgamenn();
	}

	public void YesButton()
	{
		Yes = 1;
		yesunokyoutuu();
	}

	public void NoButton()
	{
		Yes = 0;
		yesunokyoutuu();
	}

	/// <summary>
	/// CMgouhi is zeroed before each ad request, so a success from an earlier ad cannot carry over.
	/// </summary>
	public void YesButtonCM()
	{
		se.toto[1] = 1;
		CMgouhi = 0;
		CMsyurui = 1;
		Moviepop component = GetComponent<Moviepop>();
		component.PushAdsense();
	}

	public void CMmisskuri()
	{
		se.toto[1] = 1;
		logowait.AllWait = 0;
		MenuObj[42].SetActive(false);
		MenuObj[29].SetActive(false);
		MenuObj[71].SetActive(false);
	}

	/// <summary>
	/// Ad result for a boosted battle: success opens the reward dialog (CMgo), failure opens the
	/// failure dialog MenuObj[71].
	/// </summary>
	public void CMadokara1()
	{
		if (CMgouhi == 1)
		{
			CMgo();
			return;
		}
		Senntakusi[0].SetActive(false);
		MenuObj[40].SetActive(false);
		MenuObj[42].SetActive(true);
		MenuObj[29].SetActive(true);
		MenuObj[71].SetActive(true);
	}

	private void CMgo()
	{
		Senntakusi[0].SetActive(false);
		MenuObj[42].SetActive(true);
		MenuObj[29].SetActive(true);
		MenuObj[41].SetActive(true);
	}

	/// <summary>
	/// ena10 99 marks a boost granted by the ad. batokaisi then skips the energy check and the
	/// cost, and turns it into a normal 1.3 boost.
	/// </summary>
	public void YesButtonCM2()
	{
		logowait.AllWait = 0;
		MenuObj[42].SetActive(false);
		MenuObj[29].SetActive(false);
		MenuObj[41].SetActive(false);
		battle.ena10 = 99f;
		SenntakuTaipu = 3;
		Yes = 1;
		yesunokyoutuu();
	}

	/// <summary>
	/// Shared Yes/No handler. It closes the dialog, releases AllWait and acts only on Yes for the
	/// type in SenntakuTaipu.
	/// </summary>
	private void yesunokyoutuu()
	{
		se.toto[1] = 1;
		Senntakusi[0].SetActive(false);
		MenuObj[43].SetActive(false);
		MenuObj[40].SetActive(false);
		logowait.AllWait = 0;
		if (SenntakuTaipu == 1 && Yes == 1)
		{
			// Cancel dispatch: remaining time is set to 0 and hakennkaisi to 3, so Update frees
			// the staff on its next frame without a result popup.
			hakennkann = hakennNo2;
			time.nokori[hakennNo2] = 0;
			time.nokorimoto[hakennNo2] = 1;
			time.hakennkaisi = 3;
			kikanntome = 1;
		}
		if (SenntakuTaipu == 2 && Yes == 1)
		{
			Story.Sstart = 0;
			kikanntome = 0;
			sutoitirannjyunnbi();
			FadeScript.rise = 1f;
			bgm.Bgm[1] = 1;
			MenuObj[15].SetActive(false);
			// Skipping during the tutorial jumps it to step 194 and opens the home tab. Otherwise
			// the story list reopens.
			if (TyuutoNow < 999)
			{
				TyuutoNow = 194;
				menuiti = 0;
				buttonMain1();
			}
			else
			{
				MenuObj[14].SetActive(true);
			}
		}
		if (SenntakuTaipu == 3 && Yes == 1)
		{
			// Keeps 99 when the boost came from an ad, so batokaisi charges nothing.
			if (battle.ena10 != 99f)
			{
				battle.ena10 = 1.3f;
			}
			batokaisi();
		}
		if (SenntakuTaipu == 5 && Yes == 1)
		{
			ExpNow = 1;
			PlayerPrefs.SetInt("ExpNowPP", ExpNow);
			ExpUse = 1;
			PlayerPrefs.SetInt("ExpUsePP", ExpUse);
			Exphyouji();
		}
		if (SenntakuTaipu == 6 && Yes == 1)
		{
			CMgouhi = 0;
			CMsyurui = 2;
			Moviepop component = GetComponent<Moviepop>();
			component.PushAdsense();
		}
		if (SenntakuTaipu == 4 && Yes == 1)
		{
			// The delayed call gives the click sound time to play before the save is wiped and the
			// scene reloads.
			Invoke("buttonDataSakujyo2", 0.1f);
		}
	}

	public void CMadokara2()
	{
		if (CMgouhi == 1)
		{
			CMgoExp();
			return;
		}
		Senntakusi[0].SetActive(false);
		MenuObj[42].SetActive(true);
		MenuObj[29].SetActive(true);
		MenuObj[71].SetActive(true);
	}

	/// <summary>
	/// ExpUse 2 records that the ad boost was used, so Exphyouji offers no further boost today.
	/// </summary>
	private void CMgoExp()
	{
		ExpNow = 1;
		PlayerPrefs.SetInt("ExpNowPP", ExpNow);
		ExpUse = 2;
		PlayerPrefs.SetInt("ExpUsePP", ExpUse);
		Senntakusi[0].SetActive(false);
		MenuObj[42].SetActive(true);
		MenuObj[29].SetActive(true);
		MenuObj[65].SetActive(true);
		Exphyouji();
	}

	public void CMExp()
	{
		logowait.AllWait = 0;
		MenuObj[42].SetActive(false);
		MenuObj[29].SetActive(false);
		MenuObj[65].SetActive(false);
		se.toto[1] = 1;
	}

	/// <summary>
	/// All boost widgets are hidden below rank 15. Above it: an active boost shows MenuObj[60–63],
	/// no boost used shows 59, one free boost used shows 66, and after the ad boost nothing is
	/// shown.
	/// </summary>
	private void Exphyouji()
	{
		MenuObj[59].SetActive(false);
		MenuObj[66].SetActive(false);
		MenuObj[60].SetActive(false);
		MenuObj[61].SetActive(false);
		MenuObj[62].SetActive(false);
		MenuObj[63].SetActive(false);
		if (suuji.rannku < 15)
		{
			return;
		}
		if (ExpNow == 1)
		{
			MenuObj[60].SetActive(true);
			MenuObj[61].SetActive(true);
			MenuObj[62].SetActive(true);
			MenuObj[63].SetActive(true);
		}
		else if (ExpUse == 0)
		{
			MenuObj[59].SetActive(true);
		}
		else if (ExpUse == 1)
		{
			MenuObj[66].SetActive(true);
		}
	}

	/// <summary>
	/// Both outcomes call Barunn.CMgo. On failure the failure dialog is also shown.
	/// </summary>
	public void CMadokara4()
	{
		if (CMgouhi == 1)
		{
			Barunn component = GetComponent<Barunn>();
			component.CMgo();
		}
		else
		{
			MenuObj[42].SetActive(true);
			MenuObj[29].SetActive(true);
			MenuObj[71].SetActive(true);
			Barunn component2 = GetComponent<Barunn>();
			component2.CMgo();
		}
	}

	public void sutoEnd()
	{
		Story.Sstart = 0;
		kikanntome = 0;
		sutoitirannjyunnbi();
		FadeScript.rise = 1f;
		bgm.Bgm[1] = 1;
		MenuObj[15].SetActive(false);
		MenuObj[14].SetActive(true);
	}

	public void StorySkip()
	{
		// Both branches confirm type 2. Only the question text differs between tutorial and story.
		se.toto[1] = 1;
		logowait.AllWait = 1;
		if (TyuutoNow < 999)
		{
			SenntakuTaipu = 2;
			SentakuText[0].text = "チュートリアルをスキップしますか？";
			Senntakusi[0].SetActive(true);
		}
		else
		{
			SenntakuTaipu = 2;
			SentakuText[0].text = "ストーリーをスキップしますか？";
			Senntakusi[0].SetActive(true);
		}
	}

	/// <summary>
	/// Hides the gacha result panels and sets Dest.efedesu to 1.
	/// </summary>
	private void gamennidou()
	{
		for (int i = 0; i <= 2; i++)
		{
			gatyasinnkyuu[i].SetActive(false);
		}
		kyarakettei.SetActive(false);
		Dest.efedesu = 1;
	}

	public void button()
	{
		se.toto[1] = 1;
	}

	/// <summary>
	/// Resets the UI before a tab or list opens. The click sound is skipped during Start, during a
	/// detail open, or when the album (MenuObj[31]) is open, which plays the back sound instead.
	/// </summary>
	public void akahazusi()
	{
		if (otokesi == 0 && nagaosi == 0 && !MenuObj[31].gameObject.activeSelf)
		{
			se.toto[1] = 1;
			logowait.AllWait = 0;
		}
		if (MenuObj[31].gameObject.activeSelf)
		{
			se.toto[2] = 1;
		}
		// Puts the featured-staff view back to scale 1 at y -8.93. homejynnbi enlarges it to 1.3
		// at y -8.3.
		KouseiKS3.SetActive(true);
		Vector3 position = KouseiKS3.transform.position;
		position.y = -8.93f;
		KouseiKS3.transform.position = position;
		KouseiKS3.transform.localScale = new Vector3(1f, 1f, 1f);
		KouseiHome[0].SetActive(false);
		KouseiHome[1].SetActive(false);
		KouseiH[0].SetActive(false);
		KouseiH[1].SetActive(false);
		KouseiB1.SetActive(false);
		KouseiK1.SetActive(false);
		KouseiK2.SetActive(false);
		KouseiK3.SetActive(false);
		KouseiKS1.SetActive(false);
		KouseiKS2.SetActive(false);
		KouseiKS3.SetActive(false);
		KouseiKS4.SetActive(false);
		KouseiG1.SetActive(false);
		KouseiGN.SetActive(false);
		MenuObj[7].SetActive(false);
		KouseiSonota[0].SetActive(false);
		KouseiKM.SetActive(false);
		batoitirann.idH = 999;
		Invoke("nomabatokesi", 0f);
		KouseiBato[6].SetActive(false);
		jisseki component = GetComponent<jisseki>();
		component.end();
		shop component2 = GetComponent<shop>();
		component2.end();
		MenuObj[3].SetActive(false);
		MenuObj[4].SetActive(false);
		MenuObj[14].SetActive(false);
		MenuObj[15].SetActive(false);
		Story.Sstart = 0;
		MenuObj[30].SetActive(false);
		MenuObj[31].SetActive(false);
		MenuObj[35].SetActive(false);
		MenuObj[39].SetActive(false);
		MenuObj[49].SetActive(false);
		MenuObj[50].SetActive(false);
		MenuObj[54].SetActive(false);
		MenuObj[55].SetActive(false);
		MenuObj[118].SetActive(false);
		MenuObj[119].SetActive(false);
		BatoHensei = 0;
		for (int i = 0; i <= 5; i++)
		{
			akawaku[i].SetActive(false);
		}
		// Marks the active tab, which is why menuiti must be set before this call.
		akawaku[menuiti].SetActive(true);
		gamennidou();
		kyarae.ugoku = 0;
		itirantyuu = 0;
		osikko.osiko = 0;
		osikko.push = false;
		kyarasyousai.SentoumaeMikata = 0;
		kannbannOsi = 0;
		MenuObj[67].SetActive(false);
		// Leaving the staff tab during the staff-26 draw sets the event back to day 3 and clears
		// TekiDoro.
		if (nojya == 99)
		{
			nojya = 3;
			Debug.Log("のじゃかくにん１");
			battle.TekiDoro = 0;
		}
		gatyaBotta = 0;
		MenuObj[112].SetActive(false);
		MenuObj[113].SetActive(false);
		CMsyurui = 0;
	}

	/// <summary>
	/// All tab buttons are ignored while a story plays (Story.Sstart 1).
	/// </summary>
	public void buttonMain1()
	{
		if (Story.Sstart != 1)
		{
			menuiti = 0;
			akahazusi();
			homejynnbi();
		}
	}

	public void buttonMain2()
	{
		if (Story.Sstart != 1)
		{
			menuiti = 1;
			akahazusi();
			KouseiH[0].SetActive(true);
			hakenngamenn();
		}
	}

	public void buttonMain3()
	{
		if (Story.Sstart != 1)
		{
			menuiti = 2;
			akahazusi();
			batobuttonMap();
		}
	}

	public void buttonMain4()
	{
		if (Story.Sstart != 1)
		{
			menuiti = 3;
			akahazusi();
			syainnjyunnbi();
		}
	}

	public void buttonMain5()
	{
		if (Story.Sstart != 1)
		{
			menuiti = 4;
			akahazusi();
			KouseiG1.SetActive(true);
			// Gacha types appear as battles 182, 184 and 186 are cleared. Rapid-roll buttons
			// MenuObj[120–123] follow 181, 183, 185 and 187, the same battles gatyakekka2 checks
			// for gacha types 1, 20, 700 and 8000.
			if (1 <= databatoru.Bkuria[182])
			{
				MenuObj[28].SetActive(true);
			}
			if (1 <= databatoru.Bkuria[184])
			{
				MenuObj[36].SetActive(true);
			}
			if (1 <= databatoru.Bkuria[186])
			{
				MenuObj[37].SetActive(true);
				MenuObj[38].GetComponent<ScrollRect>().enabled = true;
			}
			else
			{
				MenuObj[38].GetComponent<ScrollRect>().enabled = false;
			}
			MenuObj[120].SetActive(false);
			MenuObj[121].SetActive(false);
			MenuObj[122].SetActive(false);
			MenuObj[123].SetActive(false);
			if (1 <= databatoru.Bkuria[181])
			{
				MenuObj[120].SetActive(true);
			}
			if (1 <= databatoru.Bkuria[183])
			{
				MenuObj[121].SetActive(true);
			}
			if (1 <= databatoru.Bkuria[185])
			{
				MenuObj[122].SetActive(true);
			}
			if (1 <= databatoru.Bkuria[187])
			{
				MenuObj[123].SetActive(true);
			}
		}
	}

	public void buttonMain6()
	{
		if (Story.Sstart != 1)
		{
			menuiti = 5;
			datakyara.kyarasousuu();
			// MenuObj[52] shows until 6 staff are owned, and MenuObj[53] until rank 10, the rank
			// at which the first key file unlocks.
			if (datakyara.kyarakei >= 6)
			{
				MenuObj[52].SetActive(false);
			}
			else
			{
				MenuObj[52].SetActive(true);
			}
			if (suuji.rannku >= 10)
			{
				MenuObj[53].SetActive(false);
			}
			else
			{
				MenuObj[53].SetActive(true);
			}
			akahazusi();
			KouseiSonota[0].SetActive(true);
			playtimekeisann();
		}
	}

	public void playtimekeisann()
	{
		duration = suuji.PlayTime;
		tokei(0);
		MenuTxt[19].text = "PlayTime:\n" + labeljikann;
	}

	/// <summary>
	/// Splits duration into hours, minutes and seconds. Example: 3725 s gives 1 h, 2 min, 5 s, so i
	/// == 0 prints "1時間02分" and other values print "01:02:05". Under an hour, mode 0 prints only
	/// the minutes.
	/// </summary>
	public void tokei(int i)
	{
		jikann = 0;
		funn = 0;
		byou = 0;
		if (duration >= 3600)
		{
			jikann = duration / 3600;
			duration -= jikann * 3600;
		}
		else
		{
			jikann = 0;
		}
		if (duration >= 60)
		{
			funn = duration / 60;
			byou = duration - funn * 60;
		}
		else
		{
			byou = duration;
		}
		if (i == 0)
		{
			labeljikann = ((jikann > 0) ? (jikann + "時間" + funn.ToString("00") + "分") : (funn.ToString("00") + "分"));
		}
		else
		{
			labeljikann = jikann.ToString("00") + ":" + funn.ToString("00") + ":" + byou.ToString("00");
		}
	}

	public void hakennbutton1()
	{
		// A slot can be edited only when its dispatch time has run out.
		if (time.nokori[1] <= 0)
		{
			hakennNo = 1;
			kyaraitirannSakusei();
		}
	}

	public void hakennbutton2()
	{
		if (time.nokori[2] <= 0)
		{
			hakennNo = 2;
			kyaraitirannSakusei();
		}
	}

	public void hakennbutton3()
	{
		if (time.nokori[3] <= 0)
		{
			hakennNo = 3;
			kyaraitirannSakusei();
		}
	}

	public void batobutton1()
	{
		batoNo = 1;
		kyaraitirannSakusei();
	}

	public void batobutton2()
	{
		batoNo = 2;
		kyaraitirannSakusei();
	}

	public void batobutton3()
	{
		batoNo = 3;
		kyaraitirannSakusei();
	}

	public void kunnrennbutton1()
	{
		kunnrennNo = 1;
		kyaraitirannSakusei();
	}

	public void kunnrennbutton2()
	{
		kunnrennNo = 2;
		kyaraitirannSakusei();
	}

	public void kunnrennbutton3()
	{
		kunnrennNo = 3;
		kyaraitirannSakusei();
	}

	/// <summary>
	/// Opens the staff list. The content height is 3678 for 48 staff and 2526 for 36. On the staff
	/// tab with no training slot chosen, the list only browses.
	/// </summary>
	public void kyaraitirannSakusei()
	{
		akahazusi();
		KouseiK1.SetActive(true);
		KouseiK2.SetActive(true);
		KouseiK3.SetActive(true);
		kyaraitirann.idm = 0;
		kyaraitirann.KyaraItirannKousinn = 1;
		itirantyuu = 1;
		MenuObj[0].SetActive(true);
		MenuObj[30].SetActive(false);
		if (SaidaiKyara == 48)
		{
			MenuObj[2].GetComponent<RectTransform>().sizeDelta = new Vector2(960f, 3678f);
		}
		else if (SaidaiKyara == 36)
		{
			MenuObj[2].GetComponent<RectTransform>().sizeDelta = new Vector2(960f, 2526f);
		}
		if (menuiti == 0)
		{
			baatext.text = "社員を選択";
		}
		else if (menuiti == 1)
		{
			baatext.text = "社員を選択";
		}
		else if (menuiti == 2)
		{
			baatext.text = "社員を選択";
		}
		else if (menuiti == 3 && 1 <= kunnrennNo)
		{
			baatext.text = "社員を選択";
		}
		else if (menuiti == 3)
		{
			baatext.text = "社員一覧";
			MenuObj[0].SetActive(false);
		}
		// Lowered here and raised again in buttonSouto, so the sort key stays the same while the
		// refresh runs.
		souto.syurui--;
		buttonSouto();
	}

	public void buttonSouto()
	{
		souto.syurui++;
		// Cycles the sort key 1 to 5, and 5 goes back to 1.
		if (souto.syurui >= 6)
		{
			souto.syurui = 1;
		}
		soutokyoutuu();
	}

	public void buttonSoutoZokusei()
	{
		// Toggles the attribute sort flag between 0 and 1.
		if (souto.soutoZokusei == 0)
		{
			souto.soutoZokusei = 1;
		}
		else if (souto.soutoZokusei == 1)
		{
			souto.soutoZokusei = 0;
		}
		soutokyoutuu();
	}

	private void soutokyoutuu()
	{
		se.toto[1] = 1;
		kyaraitirann.idm2 = 0;
		souto.soutoGo = 1;
		if (souto.syurui == 1)
		{
			MenuTxt[0].text = "レア";
		}
		else if (souto.syurui == 2)
		{
			MenuTxt[0].text = "ＬＶ";
		}
		else if (souto.syurui == 3)
		{
			MenuTxt[0].text = "戦闘";
		}
		else if (souto.syurui == 4)
		{
			MenuTxt[0].text = "器用";
		}
		else if (souto.syurui == 5)
		{
			MenuTxt[0].text = "消費";
		}
		if (souto.soutoZokusei == 1)
		{
			MenuObj[5].SetActive(true);
			MenuObj[6].SetActive(false);
		}
		else if (souto.soutoZokusei == 0)
		{
			MenuObj[5].SetActive(false);
			MenuObj[6].SetActive(true);
		}
	}

	private void soutotesu()
	{
		System.Array.Sort(datakyara.SE);
	}

	public void buttonsyainnitirann()
	{
		KouseiKM.SetActive(false);
		kyaraitirannSakusei();
	}

	/// <summary>
	/// Builds the album grid: SaidaiKyara / 6 rows of six icons, with unowned staff dimmed to 0.2.
	/// Icon j of row i is placed at x + 0.9j - 2.3 and y - 1.5i + 5.5, so row 1 runs from x - 1.4
	/// to x + 3.1.
	/// </summary>
	public void buttonZukann()
	{
		se.toto[1] = 1;
		KouseiKM.SetActive(false);
		MenuObj[31].SetActive(true);
		datakyara.kyarasousuu();
		MenuTxt[16].text = "社員数：" + datakyara.kyarakei;
		MenuTxt[17].text = "(コンプ率" + datakyara.konpu + "%)";
		if (SaidaiKyara == 48)
		{
			MenuObj[33].GetComponent<RectTransform>().sizeDelta = new Vector2(960f, 2078f);
		}
		else if (SaidaiKyara == 36)
		{
			MenuObj[33].GetComponent<RectTransform>().sizeDelta = new Vector2(960f, 1578f);
		}
		Image component = default(Image);
		for (int i = 1; i <= SaidaiKyara / 6; i++)
		{
			for (int j = 1; j <= 6; j++)
			{
				int staffId = j + (i - 1) * 6;
				MenuTxt[18].text = "No." + staffId;
				bobj[j] = (GameObject)Resources.Load("Prefabs/Zukakyara");
				GameObject gameObject = Object.Instantiate(bobj[j]);
				gameObject.transform.SetParent(fuuiti5.transform, false);
				Vector3 position = gameObject.transform.position;
				position.x += (float)(j * 0.9 - 2.3);
				position.y += (float)(i * -1.5 + 5.5);
				gameObject.transform.position = position;
				component = gameObject.GetComponent<Image>();
				keisann.reakeisann(staffId);
				component.sprite = Resources.Load<Sprite>("IconK/" + keisann.rea);
				if (datakyara.LV[staffId] == 0)
				{
					component.color = new Color(0.2f, 0.2f, 0.2f);
				}
			}
			// Each row also gets a header with its owned count and a rarity sprite: row 1 reaN,
			// row 2 reaN+, … row 8 reaSSR+. Rows above 8 fall back to reaN.
			kyarasyuusyuu((i - 1) * 6 + 1, 6);
			MenuTxt[15].text = syuusyuusuu + " / 6";
			component = MenuObj[32].GetComponent<Image>();
			string path = ((i != 1) ? ((i != 2) ? ((i != 3) ? ((i != 4) ? ((i != 5) ? ((i != 6) ? ((i != 7) ? ((i != 8) ? "reaN" : "reaSSR+") : "reaSSR") : "reaSR+") : "reaSR") : "reaR+") : "reaR") : "reaN+") : "reaN");
			component.sprite = Resources.Load<Sprite>("rea/" + path);
			bobj[i] = (GameObject)Resources.Load("Prefabs/ZukannMidasi");
			GameObject gameObject2 = Object.Instantiate(bobj[i]);
			gameObject2.transform.SetParent(fuuiti5.transform, false);
			Vector3 position2 = gameObject2.transform.position;
			position2.y += (float)(i * -1.5 + 0.8);
			gameObject2.transform.position = position2;
		}
	}

	/// <summary>
	/// Empties the slot being edited on the active tab and returns. A training slot also frees its
	/// staff (JYO 0).
	/// </summary>
	public void buttonitirannHazusu()
	{
		if (menuiti == 0)
		{
			kannbann = 0;
			PlayerPrefs.SetInt("kannbannPP", kannbann);
		}
		else if (menuiti == 1)
		{
			hakenn[hakennNo] = 0;
		}
		else if (menuiti == 2)
		{
			int offset = (batotagu - 1) * 3;
			bato[batoNo + offset] = 0;
		}
		else if (menuiti == 3)
		{
			datakyara.JYO[kunnrenn[kunnrennNo]] = 0;
			kunnrenn[kunnrennNo] = 0;
		}
		buttonitirannModoru();
	}

	/// <summary>
	/// Leaves the list for the active tab. On the battle tab inside an area, BatoHensei 1 makes
	/// Update rebuild the confirmation.
	/// </summary>
	public void buttonitirannModoru()
	{
		if (kyaraitirann.yomiID == 2 && menuiti <= 1)
		{
			se.toto[1] = 1;
			kyaraitirann.yomiID = 0;
		}
		else if (kyaraitirann.yomiID == 2 && menuiti == 2)
		{
			se.toto[1] = 1;
			kyaraitirann.yomiID = 0;
		}
		else if (kyaraitirann.yomiID == 2 && 1 <= kunnrennNo)
		{
			se.toto[1] = 1;
			kyaraitirann.yomiID = 0;
		}
		else
		{
			se.toto[2] = 1;
		}
		if (menuiti == 0)
		{
			homejynnbi();
		}
		else if (menuiti == 1)
		{
			KouseiH[0].SetActive(true);
			hakenngamenn();
		}
		else if (menuiti == 2)
		{
			KouseiB1.SetActive(true);
			batogamenn();
			itirantyuu = 0;
			batoNo = 0;
			if (SentakuKaisya < 999)
			{
				BatoHensei = 1;
			}
			batobuttonModori();
		}
		else if (menuiti == 3)
		{
			KouseiKM.SetActive(true);
			kunnrenngamenn();
			itirantyuu = 0;
			kunnrennNo = 0;
		}
		KouseiK1.SetActive(false);
		KouseiK2.SetActive(false);
		KouseiK3.SetActive(false);
		gamennidou();
	}

	/// <summary>
	/// Closes the detail view and returns to where it was opened. The battle reward draw (BatoNow
	/// 14) resumes the battle flow at 15, and the gacha tab reopens the panel for GSyurui.
	/// </summary>
	public void buttonkyaraModoru()
	{
		if (ZennMesseOpne == 0)
		{
			se.toto[2] = 1;
		}
		if (menuiti == 1 && itirantyuu == 0)
		{
			KouseiH[0].SetActive(true);
			hakenngamenn();
		}
		else if (menuiti == 2 && battle.BatoNow == 14)
		{
			KouseiBato[4].SetActive(true);
			KouseiBato[5].SetActive(true);
			battle.BatoNow = 15;
			logowait.AllWait = 0;
		}
		else if (menuiti == 2 && SentakuKaisya < 999 && itirantyuu == 1)
		{
			KouseiK1.SetActive(true);
			KouseiK2.SetActive(true);
		}
		else if (menuiti == 2 && SentakuKaisya < 999 && BatoHensei == 2)
		{
			KouseiB1.SetActive(true);
			batogamenn();
			BatoHensei = 1;
			batobuttonModori();
		}
		else if (menuiti == 2 && SentakuKaisya < 999)
		{
			batobuttonModori();
		}
		else if (menuiti == 2 && itirantyuu == 0)
		{
			KouseiB1.SetActive(true);
			batogamenn();
		}
		else if (menuiti == 3 && itirantyuu == 0)
		{
			if (nojya == 99)
			{
				nojya = 3;
				Debug.Log("のじゃかくにん２");
				battle.TekiDoro = 0;
			}
			logowait.AllWait = 0;
			syainnjyunnbi();
		}
		else if (menuiti <= 2 && itirantyuu == 1)
		{
			KouseiK1.SetActive(true);
			KouseiK2.SetActive(true);
		}
		else if (menuiti == 3)
		{
			KouseiK1.SetActive(true);
			KouseiK2.SetActive(true);
		}
		else if (menuiti == 4)
		{
			if (GSyurui == 1)
			{
				gatyaNbutton(1);
			}
			else if (GSyurui == 20)
			{
				gatyaRbutton(1);
			}
			else if (GSyurui == 700)
			{
				gatyaSRbutton(1);
			}
			else if (GSyurui == 8000)
			{
				gatyaSSRbutton(1);
			}
			logowait.AllWait = 0;
		}
		if (menuiti == 0 && itirantyuu == 0)
		{
			homejynnbi();
		}
		else
		{
			KouseiKS1.SetActive(false);
			KouseiKS3.SetActive(false);
		}
		KouseiKS2.SetActive(false);
		KouseiKS4.SetActive(false);
		gamennidou();
	}

	public void hakennkettei()
	{
		se.toto[1] = 1;
		hakenn[hakennNo] = kyaraitirann.sentakuID;
		KouseiH[0].SetActive(true);
		hakenngamenn();
		KouseiK1.SetActive(false);
		KouseiK2.SetActive(false);
		KouseiK3.SetActive(false);
		KouseiKS1.SetActive(false);
		KouseiKS2.SetActive(false);
		KouseiKS3.SetActive(false);
		KouseiKS4.SetActive(false);
		gamennidou();
	}

	/// <summary>
	/// The four filter buttons set zokuseiiti 1 to 4, swap the highlight and force the staff list
	/// to rebuild.
	/// </summary>
	public void buttonzokuseiAll()
	{
		zokuseiiti = 1;
		zokuseihannei();
		monniti1.SetActive(true);
		zokubo1.SetActive(false);
		kyaraitirann.idm = 0;
		kyaraitirann.KyaraItirannKousinn = 1;
	}

	public void buttonzokuseiHi()
	{
		zokuseiiti = 2;
		zokuseihannei();
		monniti2.SetActive(true);
		zokubo2.SetActive(false);
		kyaraitirann.idm = 0;
		kyaraitirann.KyaraItirannKousinn = 1;
	}

	public void buttonzokuseiMizu()
	{
		zokuseiiti = 3;
		zokuseihannei();
		monniti3.SetActive(true);
		zokubo3.SetActive(false);
		kyaraitirann.idm = 0;
		kyaraitirann.KyaraItirannKousinn = 1;
	}

	public void buttonzokuseiKi()
	{
		zokuseiiti = 4;
		zokuseihannei();
		monniti4.SetActive(true);
		zokubo4.SetActive(false);
		kyaraitirann.idm = 0;
		kyaraitirann.KyaraItirannKousinn = 1;
	}

	private void zokuseihannei()
	{
		se.toto[1] = 1;
		monniti1.SetActive(false);
		monniti2.SetActive(false);
		monniti3.SetActive(false);
		monniti4.SetActive(false);
		zokubo1.SetActive(true);
		zokubo2.SetActive(true);
		zokubo3.SetActive(true);
		zokubo4.SetActive(true);
	}

	/// <summary>
	/// Builds the home tab. Event banners show on days 1 and 2, the letter icon shows while
	/// Bkuria[184] is 1 and KAKINN[4] is 0, and MenuObj[26] shows below rank 3. Without featured
	/// staff the bonuses are zeroed.
	/// </summary>
	private void homejynnbi()
	{
		KouseiHome[0].SetActive(true);
		KouseiHome[1].SetActive(true);
		KouseiKS1.SetActive(true);
		if (nojya >= 1 && nojya < 3)
		{
			MenuObj[78].SetActive(true);
		}
		else
		{
			MenuObj[78].SetActive(false);
		}
		MenuObj[79].SetActive(false);
		MenuObj[89].SetActive(false);
		if (nojya == 1)
		{
			MenuObj[79].SetActive(true);
		}
		else if (nojya == 2)
		{
			MenuObj[89].SetActive(true);
		}
		if (databatoru.Bkuria[184] == 1 && shop.KAKINN[4] == 0)
		{
			MenuObj[115].SetActive(true);
		}
		else
		{
			MenuObj[115].SetActive(false);
		}
		if (suuji.rannku >= 3)
		{
			MenuObj[26].SetActive(false);
		}
		else
		{
			MenuObj[26].SetActive(true);
		}
		if (kannbann > 0)
		{
			KouseiKS3.SetActive(true);
			kannbannfukidasi.SetActive(true);
			kyaraitirann.yomiID = 1;
			Vector3 position = KouseiKS3.transform.position;
			position.y = -8.3f;
			KouseiKS3.transform.position = position;
			KouseiKS3.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
			itirantyuu = 0;
			kannbannname.text = datakyara.NAME[kannbann] + "\nLv " + datakyara.LV[kannbann];
			suuji.jyousyousettei();
			hoseitext.text = "  <看板社員補正>\n名声：" + suuji.meiseiak + "\n資金：" + suuji.sikinnak + "\nチケ：" + suuji.tikeak + "\nエナジー：" + suuji.enajiak;
			homemesse();
		}
		else
		{
			hoseitext.text = "  <看板社員補正>\n　";
			kannbannname.text = "(不在)";
			suuji.meiseiak = 0;
			suuji.sikinnak = 0;
			suuji.tikeak = 0;
			suuji.enajiak = 0;
			kannbannfukidasi.SetActive(false);
		}
		homuupgure();
	}

	/// <summary>
	/// Office income = L + (L-1) + … + 0, so L = 4 gives 4+3+2+1 = 10. Energy income = L plus (L -
	/// j) for each multiple j of 10 up to L, so L = 25 gives 25 + 15 + 5 = 45. Both loops count
	/// levels up to 499.
	/// </summary>
	private void homuupgure()
	{
		upgure[1].text = "オフィス改築　ＬＶ" + Upgure[1];
		upgure[2].text = "広報活動　　　ＬＶ" + Upgure[2];
		upgure[3].text = "魔方陣増強　　ＬＶ" + Upgure[3];
		suuji.sikinnak2 = Upgure[1];
		for (int i = 1; i < 500; i++)
		{
			if (Upgure[1] >= i)
			{
				suuji.sikinnak2 += Upgure[1] - i;
			}
		}
		upgure2[1].text = "資金+" + suuji.sikinnak2;
		suuji.tikeak2 = Upgure[2];
		upgure2[2].text = "チケ+" + suuji.tikeak2;
		suuji.enajiak2 = Upgure[3];
		for (int j = 10; j < 500; j += 10)
		{
			if (Upgure[3] >= j)
			{
				suuji.enajiak2 += Upgure[3] - j;
			}
		}
		upgure2[3].text = "エナジー+" + suuji.enajiak2;
		// Office cost L³·15 + 30 (L = 2 gives 150). The fixed values for levels 1 and 2 make the
		// other two prices rise steadily: PR 1.2M, 2.0M, 2.4M, 2.55M; magic circle 10000, 12600,
		// 13500, 14050.
		upgurekane[1] = Upgure[1] * Upgure[1] * Upgure[1] * 15 + 30;
		upgurekane[2] = Upgure[2] * Upgure[2] * Upgure[2] * 50000 + 1200000;
		if (Upgure[2] == 1)
		{
			upgurekane[2] = 2000000;
		}
		else if (Upgure[2] == 2)
		{
			upgurekane[2] = 2400000;
		}
		upgurekane[3] = Upgure[3] * Upgure[3] * Upgure[3] * 150 + 10000;
		if (Upgure[3] == 1)
		{
			upgurekane[3] = 12600;
		}
		else if (Upgure[3] == 2)
		{
			upgurekane[3] = 13500;
		}
		upgure3[1].text = " (価格" + upgurekane[1] + ")";
		upgure3[2].text = " (価格" + upgurekane[2] + ")";
		upgure3[3].text = " (価格" + upgurekane[3] + ")";
		suuji.jyousyousettei();
		// The upgurefuka overlay shows on each upgrade its funds cannot pay.
		for (int k = 1; k <= 3; k++)
		{
			if (upgurekane[k] > suuji.sikinn)
			{
				upgurefuka[k].SetActive(true);
			}
			else
			{
				upgurefuka[k].SetActive(false);
			}
		}
	}

	public void buttonkannbann()
	{
		KouseiKM.SetActive(false);
		kyaraitirannSakusei();
	}

	public void ofisu()
	{
		kyouka(1);
	}

	public void ofisu2()
	{
		kyouka(2);
	}

	public void ofisu3()
	{
		kyouka(3);
	}

	/// <summary>
	/// Pays the current price, raises and saves the level, and flags suuji to refresh the money
	/// display before prices are recomputed.
	/// </summary>
	private void kyouka(int i)
	{
		se.toto[13] = 1;
		suuji.sikinn -= upgurekane[i];
		Upgure[i]++;
		PlayerPrefs.SetInt("UpgurePP" + i, Upgure[i]);
		suuji.suujisinn = 1;
		homuupgure();
	}

	public void homemesse()
	{
		messe.kannbannmesse(kannbann);
		kannmesse[0].text = kyarasyousai.me;
		kannmesse[1].text = kyarasyousai.me2;
		kyarae.ugoku = 1;
	}

	public void homemesseButton()
	{
		if (kannbann != 0)
		{
			se.toto[14] = 1;
			homemesse();
			// Each tap on the featured staff cuts the Barunn timer by 1 s while it is above 60 s
			// (unless the baruopuAPP option is set). It also lowers each running dispatch's
			// nokorimoto by 1 while it is at least 5.
			if (60f < Barunn.timeleft && 0 == PlayerPrefs.GetInt("baruopuAPP"))
			{
				Barunn.timeleft -= 1f;
			}
			for (int i = 1; i <= 3; i++)
			{
				if (5 <= time.nokorimoto[i])
				{
					time.nokorimoto[i]--;
					PlayerPrefs.SetInt("nokorimotoH[" + i + "]", time.nokorimoto[i]);
					kannbannOsi = 1;
					CancelInvoke("kannbannOsiEnd");
					Invoke("kannbannOsiEnd", 0.3f);
				}
			}
		}
	}

	private void kannbannOsiEnd()
	{
		kannbannOsi = 0;
	}

	/// <summary>
	/// Redraws the three dispatch slots and saves each one. hakennumu layout: [2i-2] idle, [2i-1]
	/// running, [i+5] training marker, [8+i] reward panel. MenuObj[10+i] marks level 99, and [19+i]
	/// and [22+i] need rank 5 and 1000000.
	/// </summary>
	public void hakenngamenn()
	{
		if (shop.KAKINN[1] >= 1)
		{
			MenuObj[69].SetActive(false);
		}
		else
		{
			MenuObj[69].SetActive(true);
		}
		if (TyuutoNow < 998)
		{
			MenuObj[117].SetActive(false);
		}
		else
		{
			MenuObj[117].SetActive(true);
		}
		Image component = default(Image);
		for (int i = 1; i <= 3; i++)
		{
			MenuObj[10 + i].SetActive(false);
			MenuObj[19 + i].SetActive(false);
			MenuObj[22 + i].SetActive(false);
			PlayerPrefs.SetInt("hakenn" + i, hakenn[i]);
			component = hakennIcon[i].GetComponent<Image>();
			keisann.reakeisann(hakenn[i]);
			component.sprite = Resources.Load<Sprite>("IconK/" + keisann.rea);
			keisann.reakeisannM(hakenn[i]);
			component = MenuObj[91 + i].GetComponent<Image>();
			component.sprite = Resources.Load<Sprite>("rea/" + keisann.reamaaku);
			if (datakyara.JYO[hakenn[i]] == 1)
			{
				hakennumu[i * 2 - 2].SetActive(false);
				hakennumu[i * 2 - 1].SetActive(true);
				hakenntopjyouhou(datakyara.HAKE[i], i, hakenn[i]);
			}
			else if (datakyara.JYO[hakenn[i]] == 2 && hakenn[i] > 0)
			{
				hakennumu[i * 2 - 2].SetActive(false);
				hakennumu[i * 2 - 1].SetActive(false);
				hakennumu[i + 5].SetActive(true);
			}
			else
			{
				hakennumu[i * 2 - 2].SetActive(true);
				hakennumu[i + 5].SetActive(false);
			}
			sute[i].text = string.Empty;
			if (datakyara.LV[hakenn[i]] > 0)
			{
				sute[i].text = "ＬＶ:" + datakyara.LV[hakenn[i]] + "\n戦闘:" + datakyara.SE[hakenn[i]] + "\n器用:" + datakyara.KI[hakenn[i]] + "\n消費:" + datakyara.SY[hakenn[i]];
				if (datakyara.LV[hakenn[i]] == 99)
				{
					MenuObj[10 + i].SetActive(true);
				}
				if (suuji.rannku >= 5)
				{
					MenuObj[19 + i].SetActive(true);
				}
				if (suuji.rannku >= 1000000)
				{
					MenuObj[22 + i].SetActive(true);
				}
			}
		}
		itirantyuu = 0;
	}

	/// <summary>
	/// j is the assignment id, k the slot and i the staff id. Assignment 39 takes its duration from
	/// the staff id in blocks of six, the same table syugyou uses: ids 1–6 take 3 min and 43–48
	/// take 20 h.
	/// </summary>
	public void hakenntopjyouhou(int j, int k, int i)
	{
		double rate = hakennitirann.seikouk(i, j, 0.0);
		string text = string.Empty;
		if (j == 39)
		{
			if (i <= 6)
			{
				text = "３分";
			}
			else if (i <= 12)
			{
				text = "１０分";
			}
			else if (i <= 18)
			{
				text = "１時間";
			}
			else if (i <= 24)
			{
				text = "３時間";
			}
			else if (i <= 30)
			{
				text = "６時間";
			}
			else if (i <= 36)
			{
				text = "10時間";
			}
			else if (i <= 42)
			{
				text = "14時間";
			}
			else if (i <= 48)
			{
				text = "20時間";
			}
		}
		else
		{
			text = datahakenn.HtimeM[j];
		}
		// The name is split after its sixth character, so every Hname must have at least six
		// characters or Substring throws.
		hakennsute[k].text = "●" + datahakenn.Hname[j].Substring(0, 6) + "\n\u3000" + datahakenn.Hname[j].Substring(6) + "\n時間\u3000\u3000" + text + "\n成功率\u3000" + rate + "%\n消耗率\u3000" + datahakenn.Hsyoumou[j] + "%";
		if (j == 39)
		{
			hakennumu[8 + k].SetActive(false);
			MenuObj[43 + k].SetActive(true);
		}
		else
		{
			hakennumu[8 + k].SetActive(true);
			MenuObj[43 + k].SetActive(false);
			hakennsute2[k].text = "  ＜成功報酬＞\n\u3000\u3000\u3000" + datahakenn.Hsikinn[j] + "\n\u3000\u3000\u3000" + datahakenn.Htike[j] + "\n\u3000\u3000\u3000" + datahakenn.Hena[j];
		}
	}

	public void hakenntannki1()
	{
		hakennNo = 1;
		TannkiHakennButton();
	}

	public void hakenntannki2()
	{
		hakennNo = 2;
		TannkiHakennButton();
	}

	public void hakenntannki3()
	{
		hakennNo = 3;
		TannkiHakennButton();
	}

	public void hakenntyouki1()
	{
		hakennNo = 1;
		tyoukiHakennButton();
	}

	public void hakenntyouki2()
	{
		hakennNo = 2;
		tyoukiHakennButton();
	}

	public void hakenntyouki3()
	{
		hakennNo = 3;
		tyoukiHakennButton();
	}

	public void hakennCM1()
	{
		hakennNoCM = 1;
		hakennCMkyoutuu();
	}

	public void hakennCM2()
	{
		hakennNoCM = 2;
		hakennCMkyoutuu();
	}

	public void hakennCM3()
	{
		hakennNoCM = 3;
		hakennCMkyoutuu();
	}

	public void hakennCMkyoutuu()
	{
		se.toto[1] = 1;
		CMgouhi = 0;
		CMsyurui = 3;
		Moviepop component = GetComponent<Moviepop>();
		component.PushAdsense();
	}

	public void CMadokara3()
	{
		if (CMgouhi == 1)
		{
			CMgo2();
		}
		else
		{
			MenuObj[42].SetActive(true);
			MenuObj[29].SetActive(true);
			MenuObj[71].SetActive(true);
		}
	}

	/// <summary>
	/// Halves the remaining time by lowering nokorimoto by nokori / 2 with integer division: 400 s
	/// left of 600 gives nokorimoto 400.
	/// </summary>
	private void CMgo2()
	{
		time.nokorimoto[hakennNoCM] -= time.nokori[hakennNoCM] / 2;
		PlayerPrefs.SetInt("nokorimotoH[" + hakennNoCM + "]", time.nokorimoto[hakennNoCM]);
		MenuObj[42].SetActive(true);
		MenuObj[29].SetActive(true);
		MenuObj[47].SetActive(true);
	}

	public void YesButtonCM3()
	{
		logowait.AllWait = 0;
		se.toto[1] = 1;
		MenuObj[42].SetActive(false);
		MenuObj[29].SetActive(false);
		MenuObj[47].SetActive(false);
	}

	public void hakenntop()
	{
		se.toto[2] = 1;
		KouseiH[0].SetActive(true);
		KouseiH[1].SetActive(false);
	}

	public void hakenntyuusi1()
	{
		hakennNo2 = 1;
		hakenntyuusikyoutuu();
	}

	public void hakenntyuusi2()
	{
		hakennNo2 = 2;
		hakenntyuusikyoutuu();
	}

	public void hakenntyuusi3()
	{
		hakennNo2 = 3;
		hakenntyuusikyoutuu();
	}

	private void hakenntyuusikyoutuu()
	{
		se.toto[1] = 1;
		logowait.AllWait = 1;
		SenntakuTaipu = 1;
		SentakuText[0].text = "派遣を中止しますか？\n(報酬は得られません)";
		Senntakusi[0].SetActive(true);
	}

	public void sabamisskuri()
	{
		se.toto[1] = 1;
		logowait.AllWait = 0;
		MenuObj[108].SetActive(false);
	}

	public void taimemisskuri()
	{
		se.toto[1] = 1;
		logowait.AllWait = 0;
		MenuObj[109].SetActive(false);
	}

	public void TannkiHakennButton()
	{
		se.toto[1] = 1;
		SentakuKaisya = 0;
		MenuTxt[4].text = "短期派遣";
		hakennbuttonSakusei();
		// The list scrolls back to the top only when the dispatch type changes.
		if (maehakenn != 1)
		{
			myScrollRect2.verticalNormalizedPosition = 1f;
		}
		maehakenn = 1;
	}

	public void tyoukiHakennButton()
	{
		se.toto[1] = 1;
		SentakuKaisya = 1;
		MenuTxt[4].text = "長期派遣";
		hakennbuttonSakusei();
		if (maehakenn != 2)
		{
			myScrollRect2.verticalNormalizedPosition = 1f;
		}
		maehakenn = 2;
	}

	/// <summary>
	/// Shows one more button than there are cleared assignments in the group (capped at 10), so the
	/// next uncleared one is listed. Short dispatches with 2 cleared show ids 0–2 and a height of
	/// 272·3 + 140 = 956.
	/// </summary>
	public void hakennbuttonSakusei()
	{
		KouseiH[0].SetActive(false);
		KouseiH[1].SetActive(true);
		int count = 1;
		for (int i = 1 + SentakuKaisya * 10; i <= 9 + SentakuKaisya * 10; i++)
		{
			if (datahakenn.Hkuria[i] > 0)
			{
				count++;
			}
		}
		if (count > 10)
		{
			count = 10;
		}
		for (int j = 0; j < count; j++)
		{
			// The static idH is assigned just before each Instantiate. It is the only value passed
			// to the new button here.
			hakennitirann.idH = j + SentakuKaisya * 10;
			bobj[j] = (GameObject)Resources.Load("Prefabs/ButtonHakennAss");
			GameObject gameObject = Object.Instantiate(bobj[j]);
			gameObject.transform.SetParent(fuuiti3.transform, false);
			Vector3 position = gameObject.transform.position;
			position.y += (float)(j * 1.7);
			gameObject.transform.position = position;
		}
		KouseiH[3].GetComponent<RectTransform>().sizeDelta = new Vector2(960f, 272 * count + 140);
	}

	public void syugyou1()
	{
		hakennNo = 1;
		syugyou();
	}

	public void syugyou2()
	{
		hakennNo = 2;
		syugyou();
	}

	public void syugyou3()
	{
		hakennNo = 3;
		syugyou();
	}

	/// <summary>
	/// Starts training dispatch 39 in slot hakennNo. Its length grows with the staff id in blocks
	/// of six, from 180 s for ids 1–6 to 72000 s for 43–48. The start is stored in Unix seconds and
	/// hakennkaisi 1 is raised.
	/// </summary>
	public void syugyou()
	{
		hakennid[hakennNo] = 39;
		datakyara.HAKE[hakennNo] = 39;
		PlayerPrefs.SetInt("kyaraHAKE" + hakennNo, datakyara.HAKE[hakennNo]);
		if (hakenn[hakennNo] <= 6)
		{
			time.nokorimoto[hakennNo] = 180;
		}
		else if (hakenn[hakennNo] <= 12)
		{
			time.nokorimoto[hakennNo] = 600;
		}
		else if (hakenn[hakennNo] <= 18)
		{
			time.nokorimoto[hakennNo] = 3600;
		}
		else if (hakenn[hakennNo] <= 24)
		{
			time.nokorimoto[hakennNo] = 10800;
		}
		else if (hakenn[hakennNo] <= 30)
		{
			time.nokorimoto[hakennNo] = 21600;
		}
		else if (hakenn[hakennNo] <= 36)
		{
			time.nokorimoto[hakennNo] = 36000;
		}
		else if (hakenn[hakennNo] <= 42)
		{
			time.nokorimoto[hakennNo] = 50400;
		}
		else if (hakenn[hakennNo] <= 48)
		{
			time.nokorimoto[hakennNo] = 72000;
		}
		time.nokori[hakennNo] = time.nokorimoto[hakennNo];
		time.starttime[hakennNo] = (int)time.TimeUtil.GetUnixTime(System.DateTime.Now);
		time.hakennkaisi = 1;
		datakyara.JYO[hakenn[hakennNo]] = 1;
		datakyara.JSave(hakenn[hakennNo]);
	}

	/// <summary>
	/// In map mode (999) this only shows the party editor. With BatoHensei 1 it builds the single
	/// stage button of the confirmation, using id BatoId - 1 after applying kaihoutugi, and moves
	/// BatoHensei to 2.
	/// </summary>
	private void batogamenn()
	{
		if (SentakuKaisya == 999)
		{
			MenuTxt[7].text = "バトル編成";
			Object.Destroy(prefabBATO);
			KouseiBato[6].SetActive(true);
			KouseiBato[8].SetActive(false);
		}
		else if (BatoHensei == 1)
		{
			MenuTxt[7].text = "バトル前確認";
			KouseiBato[8].SetActive(true);
			Object.Destroy(prefabBATO);
			if (140 <= battle.BatoId)
			{
				battle.BatoId += kaihoutugi;
				kaihoutugi = 0;
				batoitirann.idH = battle.BatoId - 1;
			}
			else if (100 <= battle.BatoId)
			{
				battle.BatoId += kaihoutugi;
				kaihoutugi = 0;
				batoitirann.idH = battle.BatoId - 1;
			}
			else
			{
				batoitirann.idH = battle.BatoId - 1;
			}
			bobj[battle.BatoId] = (GameObject)Resources.Load("Prefabs/ButtonBatoAss");
			prefabBATO = Object.Instantiate(bobj[battle.BatoId]);
			prefabBATO.transform.SetParent(fuuiti4.transform, false);
			prefabBATO.GetComponent<Image>().enabled = false;
			BatoHensei = 2;
		}
		batoback[1].SetActive(false);
		batoback[2].SetActive(false);
		batoback[3].SetActive(false);
		batoback[batotagu].SetActive(true);
		batota[1].SetActive(false);
		batota[2].SetActive(false);
		batota[3].SetActive(false);
		batota[batotagu].SetActive(true);
		MenuTxt[1].text = "最大ダメージ：" + battle.MaxDame;
		batoruOk = 0;
		battle.EnaNow = 0;
		int power = 0;
		int offset = (batotagu - 1) * 3;
		Image component = default(Image);
		// Each member of the current tab shows dispatch or training badges, and its consumption
		// and combat values are added to the total energy cost and power.
		for (int i = 1 + offset; i <= 3 + offset; i++)
		{
			if (datakyara.JYO[bato[i]] == 1)
			{
				batohake[i - offset].SetActive(true);
				batoruOk = 1;
			}
			else
			{
				batohake[i - offset].SetActive(false);
			}
			if (datakyara.JYO[bato[i]] == 2 && bato[i] > 0)
			{
				batokunn[i - offset].SetActive(true);
			}
			else
			{
				batokunn[i - offset].SetActive(false);
			}
			PlayerPrefs.SetInt("bato" + i, bato[i]);
			component = batoIcon[i - offset].GetComponent<Image>();
			keisann.reakeisann(bato[i]);
			component.sprite = Resources.Load<Sprite>("IconK/" + keisann.rea);
			batosute[i - offset].text = string.Empty;
			keisann.reakeisannM(bato[i]);
			component = MenuObj[94 + (i - offset)].GetComponent<Image>();
			component.sprite = Resources.Load<Sprite>("rea/" + keisann.reamaaku);
			if (datakyara.LV[bato[i]] > 0)
			{
				batosute[i - offset].text = "ＬＶ:" + datakyara.LV[bato[i]] + "\n戦闘:" + datakyara.SE[bato[i]] + "\n器用:" + datakyara.KI[bato[i]] + "\n消費:" + datakyara.SY[bato[i]];
				battle.EnaNow += datakyara.SY[bato[i]];
				power += datakyara.SE[bato[i]];
			}
		}
		batosute[4].text = "◆総消費:" + battle.EnaNow;
		batosute[5].text = "◆総戦力:" + power;
		itirantyuu = 0;
		batoNosousa[0].SetActive(false);
		// batoNosousa warnings: [2] too little energy, [1] a member on dispatch, [5] wrong rarity,
		// [3] empty party. [0] comes with every warning. [4] shows after the tutorial only when no
		// warning applies.
		if (suuji.enaji < battle.EnaNow)
		{
			batoNosousa[2].SetActive(true);
			batoNosousa[0].SetActive(true);
		}
		else
		{
			batoNosousa[2].SetActive(false);
		}
		if (TyuutoNow == 999 && SentakuKaisya != 999)
		{
			batoNosousa[4].SetActive(true);
		}
		else
		{
			batoNosousa[4].SetActive(false);
		}
		if (batoruOk == 0)
		{
			batoNosousa[1].SetActive(false);
		}
		else
		{
			batoNosousa[1].SetActive(true);
			batoNosousa[0].SetActive(true);
			batoNosousa[4].SetActive(false);
		}
		batoNosousa[5].SetActive(false);
		int band = 0;
		int stage = batoitirann.idH + 1;
		// Rarity battles 101–139 come in groups of three, and group b allows staff ids 6b-5 to 6b.
		// Stage 107 falls in group 3 (107–109), so only ids 13–18 may join.
		if (stage > 100 && stage < 140)
		{
			for (int j = 0; j <= 12; j++)
			{
				if (stage >= 101 + j * 3 && stage <= 101 + (j * 3 + 2))
				{
					band = j + 1;
				}
			}
			for (int k = 1 + offset; k <= 3 + offset; k++)
			{
				if (band * 6 - 5 <= bato[k] && band * 6 >= bato[k])
				{
					continue;
				}
				if (bato[k] >= 1)
				{
					batoNosousa[0].SetActive(true);
					batoNosousa[5].SetActive(true);
					batoNosousa[4].SetActive(false);
				}
			}
		}
		if (bato[1 + offset] == 0 && bato[2 + offset] == 0 && bato[3 + offset] == 0)
		{
			batoNosousa[0].SetActive(true);
			batoNosousa[3].SetActive(true);
			batoNosousa[4].SetActive(false);
		}
		else
		{
			batoNosousa[3].SetActive(false);
		}
		if (SentakuKaisya == 999)
		{
			batoNosousa[0].SetActive(false);
		}
		// Each swap button shows when either of its two slots is filled.
		if (bato[offset + 1] > 0 || bato[offset + 2] > 0)
		{
			MenuObj[8].SetActive(true);
		}
		else
		{
			MenuObj[8].SetActive(false);
		}
		if (bato[offset + 3] > 0 || bato[offset + 2] > 0)
		{
			MenuObj[9].SetActive(true);
		}
		else
		{
			MenuObj[9].SetActive(false);
		}
	}

	public void batotaguButton1()
	{
		se.toto[1] = 1;
		batotagu = 1;
		PlayerPrefs.SetInt("batotaguPP", batotagu);
		batogamenn();
	}

	public void batotaguButton2()
	{
		se.toto[1] = 1;
		batotagu = 2;
		PlayerPrefs.SetInt("batotaguPP", batotagu);
		batogamenn();
	}

	public void batotaguButton3()
	{
		se.toto[1] = 1;
		batotagu = 3;
		PlayerPrefs.SetInt("batotaguPP", batotagu);
		batogamenn();
	}

	/// <summary>
	/// koukann1 swaps slots 1 and 2 of the current tab, and koukann2 swaps slots 2 and 3.
	/// </summary>
	public void koukann1()
	{
		int offset = (batotagu - 1) * 3;
		int temp = bato[offset + 1];
		bato[offset + 1] = bato[offset + 2];
		bato[offset + 2] = temp;
		koukannkyoutuu();
	}

	public void koukann2()
	{
		int offset = (batotagu - 1) * 3;
		int temp = bato[offset + 3];
		bato[offset + 3] = bato[offset + 2];
		bato[offset + 2] = temp;
		koukannkyoutuu();
	}

	public void koukannkyoutuu()
	{
		se.toto[1] = 1;
		batogamenn();
	}

	public void batobuttonMap()
	{
		SentakuKaisya = 999;
		MenuObj[30].SetActive(false);
		batoitirann.idH = 999;
		Invoke("nomabatokesi", 0f);
		// MenuObj[18] appears from rank 7, and MenuObj[19] once battle 161 is cleared, the battle
		// behind popup 361.
		if (suuji.rannku >= 7)
		{
			MenuObj[18].SetActive(true);
		}
		else
		{
			MenuObj[18].SetActive(false);
		}
		if (databatoru.Bkuria[161] >= 1)
		{
			MenuObj[19].SetActive(true);
		}
		else
		{
			MenuObj[19].SetActive(false);
		}
		KouseiB1.SetActive(false);
		KouseiBato[6].SetActive(true);
	}

	public void batoHennseiModori()
	{
		se.toto[2] = 1;
		if (BatoHensei == 2)
		{
			BatoHensei = 0;
			KouseiB1.SetActive(false);
			KouseiBato[6].SetActive(false);
		}
		else if (SentakuKaisya == 999)
		{
			batobuttonMap();
		}
		else
		{
			batobuttonModori();
		}
	}

	public void TekiItirannkaraModori()
	{
		se.toto[2] = 1;
		batobuttonMap();
	}

	/// <summary>
	/// Reopens the current area's list. Argument 1 makes it silent and keeps the scroll position.
	/// </summary>
	public void batobuttonModori()
	{
		if (SentakuKaisya == 0)
		{
			batobuttonTuujyou(1);
		}
		else if (SentakuKaisya == 1)
		{
			batobuttonTuujyou2(1);
		}
		else if (SentakuKaisya == 2)
		{
			batobuttonTuujyou3(1);
		}
		else if (SentakuKaisya == 3)
		{
			batobuttonTuujyou4(1);
		}
		else if (SentakuKaisya == 4)
		{
			batobuttonTuujyou5(1);
		}
		else if (SentakuKaisya == 5)
		{
			batobuttonTuujyou6(1);
		}
		else if (SentakuKaisya == 6)
		{
			batobuttonTuujyou7(1);
		}
		else if (SentakuKaisya == 7)
		{
			batobuttonTuujyou8(1);
		}
		else if (SentakuKaisya == 8)
		{
			batobuttonTuujyou9(1);
		}
		else if (SentakuKaisya == 9)
		{
			batobuttonTuujyou10(1);
		}
		else if (SentakuKaisya == 100)
		{
			batobuttonTuujyouR(1);
		}
		else if (SentakuKaisya == 190)
		{
			batobuttonTuujyouS(1);
		}
	}

	public void batobuttonkyoutuu(int i)
	{
		batobuttonSakusei();
		// Values below 1 mean a user tap: a click sound, plus a scroll reset when the area
		// changed.
		if (i < 1)
		{
			se.toto[1] = 1;
			if (maebatoru != SentakuKaisya)
			{
				myScrollRect.verticalNormalizedPosition = 1f;
			}
			maebatoru = SentakuKaisya;
		}
	}

	public void batobuttonTuujyou(int i)
	{
		SentakuKaisya = 0;
		MenuTxt[2].text = "センセーの家周辺";
		batobuttonkyoutuu(i);
	}

	public void batobuttonTuujyou2(int i)
	{
		SentakuKaisya = 1;
		MenuTxt[2].text = "ノンビリ街";
		batobuttonkyoutuu(i);
	}

	public void batobuttonTuujyou3(int i)
	{
		SentakuKaisya = 2;
		MenuTxt[2].text = "サムイ村";
		batobuttonkyoutuu(i);
	}

	public void batobuttonTuujyou4(int i)
	{
		SentakuKaisya = 3;
		MenuTxt[2].text = "忘却の森";
		batobuttonkyoutuu(i);
	}

	public void batobuttonTuujyou5(int i)
	{
		SentakuKaisya = 4;
		MenuTxt[2].text = "ホットシティ";
		batobuttonkyoutuu(i);
	}

	public void batobuttonTuujyou6(int i)
	{
		SentakuKaisya = 5;
		MenuTxt[2].text = "アイスフィールド";
		batobuttonkyoutuu(i);
	}

	public void batobuttonTuujyou7(int i)
	{
		SentakuKaisya = 6;
		MenuTxt[2].text = "果ての村";
		batobuttonkyoutuu(i);
	}

	public void batobuttonTuujyou8(int i)
	{
		SentakuKaisya = 7;
		MenuTxt[2].text = "消滅都市";
		batobuttonkyoutuu(i);
	}

	public void batobuttonTuujyou9(int i)
	{
		SentakuKaisya = 8;
		MenuTxt[2].text = "ラストヘブン";
		batobuttonkyoutuu(i);
	}

	public void batobuttonTuujyou10(int i)
	{
		SentakuKaisya = 9;
		MenuTxt[2].text = string.Empty;
		batobuttonkyoutuu(i);
	}

	public void batobuttonTuujyouS(int i)
	{
		SentakuKaisya = 190;
		MenuTxt[2].text = "解放試験";
		batobuttonkyoutuu(i);
	}

	public void batobuttonTuujyouR(int i)
	{
		SentakuKaisya = 100;
		MenuTxt[2].text = "レア限定";
		batobuttonkyoutuu(i);
	}

	/// <summary>
	/// Builds the stage buttons for the selected area.
	/// </summary>
	public void batobuttonSakusei()
	{
		int start = 0;
		int highest = 0;
		// Unlock trials: three tracks of ids 140–158, 160–178 and 180–198. Each shows its highest
		// cleared id, or its first id if none is cleared, and is skipped when that id's Next is 1.
		// Clearing 140–143 gives idH 143, which batokaisi plays as BatoId 144.
		if (SentakuKaisya == 190)
		{
			MenuObj[30].SetActive(true);
			Image component = MenuObj[30].GetComponent<Image>();
			component.sprite = Resources.Load<Sprite>("Bg/460-free-backgrounds");
			// SentakuKaisya stays 0 while the buttons are created and is set back to 190
			// afterwards.
			SentakuKaisya = 0;
			for (int i = 0; i < 3; i++)
			{
				start = 140 + i * 20;
				highest = start;
				for (int j = start; j < start + 19; j++)
				{
					if (1 <= databatoru.Bkuria[j])
					{
						highest = j;
					}
				}
				start = highest;
				int idH = start;
				if (databatoru.Next[idH] == 1)
				{
					continue;
				}
				batoitirann.idH = idH;
				bobj[i] = (GameObject)Resources.Load("Prefabs/ButtonBatoAss");
				GameObject gameObject = Object.Instantiate(bobj[i]);
				gameObject.transform.SetParent(fuuiti2.transform, false);
				Vector3 position = gameObject.transform.position;
				position.y += (float)(i * 1.8);
				position.x += 0.1f;
				gameObject.transform.position = position;
			}
			SentakuKaisya = 190;
			KouseiB1.SetActive(false);
			KouseiBato[0].SetActive(true);
			KouseiBato[6].SetActive(false);
			KouseiBato[9].SetActive(false);
			KouseiBato[0].GetComponent<ScrollRect>().enabled = false;
			KouseiBato[7].GetComponent<RectTransform>().sizeDelta = new Vector2(960f, 956f);
		}
		else if (SentakuKaisya == 100)
		{
			int tracks = 0;
			for (int k = 161; k < 173; k++)
			{
				if (1 <= databatoru.Bkuria[k])
				{
					tracks++;
				}
			}
			MenuObj[30].SetActive(true);
			Image component2 = MenuObj[30].GetComponent<Image>();
			component2.sprite = Resources.Load<Sprite>("Bg/560-backgrounds-free");
			SentakuKaisya = 0;
			int skipped = 0;
			for (int l = 0; l < tracks; l++)
			{
				start = 100 + l * 3;
				highest = start;
				for (int m = start; m < start + 2; m++)
				{
					if (1 <= databatoru.Bkuria[m])
					{
						highest = m;
					}
				}
				start = highest;
				int stage = start;
				for (int n = start; n <= start + 2; n++)
				{
					if (databatoru.Bkuria[n] > 0)
					{
						stage = n;
					}
				}
				if (stage >= start + 2)
				{
					skipped++;
					continue;
				}
				batoitirann.idH = stage;
				bobj[l] = (GameObject)Resources.Load("Prefabs/ButtonBatoAss");
				GameObject gameObject2 = Object.Instantiate(bobj[l]);
				gameObject2.transform.SetParent(fuuiti2.transform, false);
				Vector3 position2 = gameObject2.transform.position;
				position2.y += (float)((l - skipped) * 1.7);
				gameObject2.transform.position = position2;
			}
			SentakuKaisya = 100;
			KouseiB1.SetActive(false);
			KouseiBato[0].SetActive(true);
			KouseiBato[6].SetActive(false);
			KouseiBato[9].SetActive(false);
			KouseiBato[0].GetComponent<ScrollRect>().enabled = true;
			KouseiBato[7].GetComponent<RectTransform>().sizeDelta = new Vector2(960f, 272 * (tracks - skipped) + 140);
		}
		else
		{
			// Normal areas list cleared stages plus the next one, capped at 10. Area 2 with 4
			// cleared shows ids 20–24.
			int count = 1;
			for (int i = 1 + SentakuKaisya * 10; i <= 9 + SentakuKaisya * 10; i++)
			{
				if (databatoru.Bkuria[i] > 0)
				{
					count++;
				}
			}
			if (count > 10)
			{
				count = 10;
			}
			for (int i = 0; i < count; i++)
			{
				batoitirann.idH = i + SentakuKaisya * 10;
				bobj[i] = (GameObject)Resources.Load("Prefabs/ButtonBatoAss");
				GameObject gameObject3 = Object.Instantiate(bobj[i]);
				gameObject3.transform.SetParent(fuuiti2.transform, false);
				Vector3 position3 = gameObject3.transform.position;
				position3.y += (float)(i * 1.7);
				gameObject3.transform.position = position3;
			}
			KouseiB1.SetActive(false);
			KouseiBato[0].SetActive(true);
			KouseiBato[6].SetActive(false);
			KouseiBato[9].SetActive(true);
			KouseiBato[0].GetComponent<ScrollRect>().enabled = true;
			KouseiBato[7].GetComponent<RectTransform>().sizeDelta = new Vector2(960f, 272 * count + 140);
		}
	}

	public void batoMap()
	{
		se.toto[2] = 1;
		batoitirann.idH = 999;
		Invoke("nomabatokesi", 0f);
		KouseiB1.SetActive(true);
		KouseiBato[6].SetActive(true);
	}

	public void nomabatokesi()
	{
		KouseiBato[0].SetActive(false);
	}

	public void batotopsoto()
	{
		se.toto[1] = 1;
		batotop();
	}

	public void batotop()
	{
		batogamenn();
		KouseiB1.SetActive(true);
	}

	/// <summary>
	/// Needs the normal cost in energy unless an ad boost is pending. Boost 99 becomes 1.3 for
	/// free, 1.3 charges ten times the cost (12 becomes 120) and anything else charges the plain
	/// cost.
	/// </summary>
	public void batokaisi()
	{
		if (suuji.enaji < battle.EnaNow && battle.ena10 != 99f)
		{
			se.toto[2] = 1;
			return;
		}
		if (battle.ena10 == 99f)
		{
			battle.ena10 = 1.3f;
		}
		else if (battle.ena10 == 1.3f)
		{
			suuji.enaji -= battle.EnaNow * 10;
		}
		else
		{
			suuji.enaji -= battle.EnaNow;
		}
		suuji.suujisinn = 1;
		se.toto[1] = 1;
		bgm.Bgm[0] = 1;
		// Below 140 the stage id is derived from BatoId and the area. From 140 up, BatoId comes
		// from idH + 1.
		if (batoitirann.idH < 140)
		{
			batoitirann.idH = battle.BatoId + SentakuKaisya * 10;
		}
		else
		{
			battle.BatoId = batoitirann.idH + 1;
		}
		battle.BatoNow = 1;
		kikanntome = 1;
		// Each battle adds 3 s to the Barunn timer unless the baruopuAPP option is set.
		if (PlayerPrefs.GetInt("baruopuAPP", 0) == 0)
		{
			Barunn.timeleft += 3f;
		}
		if (Barunn.barunn == 1)
		{
			Barunn.barunn = 514;
		}
		gatyaW = 0;
	}

	public void enabu()
	{
		se.toto[1] = 1;
		logowait.AllWait = 1;
		SenntakuTaipu = 3;
		SentakuText[0].text = "消費エナジーを10倍にして、味方の\n全ステータスを30%アップしてバトル!\n<size=46><color=#ddddddff>（消費エナジー：" + battle.EnaNow * 10 + ")</color></size>";
		Senntakusi[0].SetActive(true);
		MenuObj[40].SetActive(true);
		// The Yes button is covered (MenuObj[43]) when ten times the cost cannot be paid or no
		// area is selected.
		if (suuji.enaji >= battle.EnaNow * 10 && SentakuKaisya != 999)
		{
			MenuObj[43].SetActive(false);
		}
		else
		{
			MenuObj[43].SetActive(true);
		}
	}

	public void expbu()
	{
		se.toto[1] = 1;
		logowait.AllWait = 1;
		SenntakuTaipu = 5;
		SentakuText[0].text = "１日１回限定！\n獲得経験値をドーンと１０倍！\n<size=46><color=#ddddddff>（敗北した場合は持ち越し)</color></size>";
		Senntakusi[0].SetActive(true);
	}

	public void expbu2()
	{
		se.toto[1] = 1;
		logowait.AllWait = 1;
		SenntakuTaipu = 6;
		SentakuText[0].text = "動画視聴でもう１回！\n獲得経験値をドーンと１０倍！\n<size=46><color=#ddddddff>（敗北した場合は持ち越し)</color></size>";
		Senntakusi[0].SetActive(true);
	}

	public void syainnjyunnbi()
	{
		datakyara.kyarasousuu();
		syainn[0].text = "社員数：" + datakyara.kyarakei;
		syainn[1].text = "(コンプ率" + datakyara.konpu + "%)";
		KouseiKM.SetActive(true);
		kunnrennupgure();
		kunnrenngamenn();
		itirantyuu = 0;
		// MenuObj[27] shows below rank 9, and MenuObj[70] until the third training slot (popup
		// 1002) is bought.
		if (suuji.rannku >= 9)
		{
			MenuObj[27].SetActive(false);
		}
		else
		{
			MenuObj[27].SetActive(true);
		}
		if (shop.KAKINN[2] >= 1)
		{
			MenuObj[70].SetActive(false);
		}
		else
		{
			MenuObj[70].SetActive(true);
		}
	}

	private void kunnrennupgure()
	{
		kupgure[1].text = "訓練所Ａ：Lv" + kUpgure[1] + " <size=30><color=#eeeeeeff>（秒速:" + suuji.exp[1].ToString("0.00") + "）</color></size>";
		kupgure[2].text = "訓練所Ｂ：Lv" + kUpgure[2] + " <size=30><color=#eeeeeeff>（秒速:" + suuji.exp[2].ToString("0.00") + "）</color></size>";
		kupgure[3].text = "訓練所Ｃ：Lv" + kUpgure[3] + " <size=30><color=#eeeeeeff>（秒速:" + suuji.exp[3].ToString("0.00") + "）</color></size>";
		if (kUpgure[1] >= 0)
		{
			kupgure[1].text = "訓練所Ａ：Lv" + kUpgure[1] + " <size=26><color=#eeeeeeff>（秒速:" + suuji.exp[1].ToString("0") + "）</color></size>";
		}
		if (kUpgure[2] >= 0)
		{
			kupgure[2].text = "訓練所Ｂ：Lv" + kUpgure[2] + " <size=26><color=#eeeeeeff>（秒速:" + suuji.exp[2].ToString("0") + "）</color></size>";
		}
		if (kUpgure[3] >= 0)
		{
			kupgure[3].text = "訓練所Ｃ：Lv" + kUpgure[3] + " <size=26><color=#eeeeeeff>（秒速:" + suuji.exp[3].ToString("0") + "）</color></size>";
		}
		// These labels show the home upgrade income values computed by homuupgure.
		kupgure2[1].text = "資金+" + suuji.sikinnak2;
		kupgure2[2].text = "チケ+" + suuji.tikeak2;
		kupgure2[3].text = "エナジー+" + suuji.enajiak2;
		// Training upgrade price by level L: up to 10 it is (L+1)·50 (5 gives 300), from 11 to 19
		// L³·3 (12 gives 5184), and from 20 up L⁴ times 0.5, 1, 2 or 4 per band of ten (20 gives
		// 80000, 30 gives 810000).
		for (int i = 1; i <= 3; i++)
		{
			if (kUpgure[i] >= 50)
			{
				kupgurekane[i] = (int)((float)kUpgure[i] * kUpgure[i] * kUpgure[i] * kUpgure[i] * 4f);
			}
			else if (kUpgure[i] >= 40)
			{
				kupgurekane[i] = (int)((float)kUpgure[i] * kUpgure[i] * kUpgure[i] * kUpgure[i] * 2f);
			}
			else if (kUpgure[i] >= 30)
			{
				kupgurekane[i] = (int)((float)kUpgure[i] * kUpgure[i] * kUpgure[i] * kUpgure[i] * 1f);
			}
			else if (kUpgure[i] >= 20)
			{
				kupgurekane[i] = (int)((float)kUpgure[i] * kUpgure[i] * kUpgure[i] * kUpgure[i] * 0.5f);
			}
			else if (kUpgure[i] > 10)
			{
				kupgurekane[i] = kUpgure[i] * kUpgure[i] * kUpgure[i] * 3;
			}
			else
			{
				kupgurekane[i] = (kUpgure[i] + 1) * 50;
			}
		}
		kupgure3[1].text = " (価格" + kupgurekane[1] + ")";
		kupgure3[2].text = " (価格" + kupgurekane[2] + ")";
		kupgure3[3].text = " (価格" + kupgurekane[3] + ")";
		// Prices of 100000 or more use a smaller font.
		if (kupgurekane[1] >= 100000)
		{
			kupgure3[1].text = "<size=26>(価格" + kupgurekane[1] + ")</size>";
		}
		if (kupgurekane[2] >= 100000)
		{
			kupgure3[2].text = "<size=26>(価格" + kupgurekane[2] + ")</size>";
		}
		if (kupgurekane[3] >= 100000)
		{
			kupgure3[3].text = "<size=26>(価格" + kupgurekane[3] + ")</size>";
		}
		for (int j = 1; j <= 3; j++)
		{
			if (kupgurekane[j] > suuji.sikinn)
			{
				kupgurefuka[j].SetActive(true);
			}
			else
			{
				kupgurefuka[j].SetActive(false);
			}
		}
	}

	public void kunnrennButton()
	{
		kyouka2(1);
	}

	public void kunnrennButton2()
	{
		kyouka2(2);
	}

	public void kunnrennButton3()
	{
		kyouka2(3);
	}

	private void kyouka2(int i)
	{
		se.toto[13] = 1;
		suuji.sikinn -= kupgurekane[i];
		kUpgure[i]++;
		PlayerPrefs.SetInt("kUpgurePP" + i, kUpgure[i]);
		suuji.suujisinn = 1;
		kunnrennupgure();
	}

	private void kunnrenngamenn()
	{
		Image component = default(Image);
		for (int i = 1; i <= 3; i++)
		{
			PlayerPrefs.SetInt("kunnrenn" + i, kunnrenn[i]);
			component = kunnrennIcon[i].GetComponent<Image>();
			keisann.reakeisann(kunnrenn[i]);
			component.sprite = Resources.Load<Sprite>("IconK/" + keisann.rea);
			keisann.reakeisannM(kunnrenn[i]);
			component = MenuObj[97 + i].GetComponent<Image>();
			component.sprite = Resources.Load<Sprite>("rea/" + keisann.reamaaku);
			if (datakyara.LV[kunnrenn[i]] > 0)
			{
				ksuteA[i].text = datakyara.NAME[kunnrenn[i]] + "";
				ksuteB[i].text = "Lv " + datakyara.LV[kunnrenn[i]];
				datakyara.HituyouExp(kunnrenn[i]);
				// The EXP label shrinks to 33 at one million and to 30 at ten million.
				if (datakyara.hituExp >= 10000000)
				{
					ksuteC[i].text = "<size=30>Exp " + datakyara.EXP[kunnrenn[i]] + "/" + datakyara.hituExp + "</size>";
				}
				else if (datakyara.hituExp >= 1000000)
				{
					ksuteC[i].text = "<size=33>Exp " + datakyara.EXP[kunnrenn[i]] + "/" + datakyara.hituExp + "</size>";
				}
				else
				{
					ksuteC[i].text = "Exp " + datakyara.EXP[kunnrenn[i]] + "/" + datakyara.hituExp;
				}
			}
			else
			{
				ksuteA[i].text = "";
				ksuteB[i].text = "";
				ksuteC[i].text = "";
			}
		}
	}

	/// <summary>
	/// i == 1 means a silent reopen from the detail view. The label lists the owned count of the
	/// three bands this gacha draws from, top band first, for ids 1–18. GSyurui becomes type and
	/// cost 1.
	/// </summary>
	public void gatyaNbutton(int i)
	{
		if (i != 1)
		{
			se.toto[1] = 1;
		}
		kyarasyuusyuu(1, 6);
		int lowOwned = syuusyuusuu;
		kyarasyuusyuu(7, 6);
		int midOwned = syuusyuusuu;
		kyarasyuusyuu(13, 6);
		int highOwned = syuusyuusuu;
		MenuTxt[11].text = "収集\n(" + highOwned + "/6)\n(" + midOwned + "/6)\n(" + lowOwned + "/6)";
		KouseiG1.SetActive(false);
		KouseiGN.SetActive(true);
		nokoritike(0);
		GSyurui = 1;
	}

	public void gatyaRbutton(int i)
	{
		if (i != 1)
		{
			se.toto[1] = 1;
		}
		kyarasyuusyuu(7, 6);
		int lowOwned = syuusyuusuu;
		kyarasyuusyuu(13, 6);
		int midOwned = syuusyuusuu;
		kyarasyuusyuu(19, 6);
		int highOwned = syuusyuusuu;
		MenuTxt[12].text = "収集\n(" + highOwned + "/6)\n(" + midOwned + "/6)\n(" + lowOwned + "/6)";
		KouseiG1.SetActive(false);
		MenuObj[7].SetActive(true);
		nokoritike(0);
		GSyurui = 20;
	}

	public void gatyaSRbutton(int i)
	{
		if (i != 1)
		{
			se.toto[1] = 1;
		}
		kyarasyuusyuu(19, 6);
		int lowOwned = syuusyuusuu;
		kyarasyuusyuu(25, 6);
		int midOwned = syuusyuusuu;
		kyarasyuusyuu(31, 6);
		int highOwned = syuusyuusuu;
		MenuTxt[20].text = "収集\n(" + highOwned + "/6)\n(" + midOwned + "/6)\n(" + lowOwned + "/6)";
		KouseiG1.SetActive(false);
		MenuObj[35].SetActive(true);
		nokoritike(0);
		GSyurui = 700;
	}

	public void gatyaSSRbutton(int i)
	{
		if (i != 1)
		{
			se.toto[1] = 1;
		}
		kyarasyuusyuu(31, 6);
		int lowOwned = syuusyuusuu;
		kyarasyuusyuu(37, 6);
		int midOwned = syuusyuusuu;
		kyarasyuusyuu(43, 6);
		int highOwned = syuusyuusuu;
		MenuTxt[24].text = "収集\n(" + highOwned + "/6)\n(" + midOwned + "/6)\n(" + lowOwned + "/6)";
		KouseiG1.SetActive(false);
		MenuObj[39].SetActive(true);
		nokoritike(0);
		GSyurui = 8000;
	}

	/// <summary>
	/// Counts owned staff (level 1 or more) in ids i to i+j-1.
	/// </summary>
	private void kyarasyuusyuu(int i, int j)
	{
		syuusyuusuu = 0;
		for (int k = i; k < i + j; k++)
		{
			if (datakyara.LV[k] >= 1)
			{
				syuusyuusuu++;
			}
		}
	}

	/// <summary>
	/// Shows the saved ticket count minus i, so passing GSyurui previews the balance after a draw.
	/// N0 adds separators: 12345 shows "12,345".
	/// </summary>
	public void nokoritike(int i)
	{
		gatyaW = 0;
		tiket.text = "残りガチャチケ：" + (PlayerPrefs.GetInt("tike") - i).ToString("N0") + "枚";
		MenuTxt[6].text = "残りガチャチケ：" + (PlayerPrefs.GetInt("tike") - i).ToString("N0") + "枚";
		MenuTxt[21].text = "残りガチャチケ：" + (PlayerPrefs.GetInt("tike") - i).ToString("N0") + "枚";
		MenuTxt[25].text = "残りガチャチケ：" + (PlayerPrefs.GetInt("tike") - i).ToString("N0") + "枚";
	}

	public void buttonGatyaModoru()
	{
		se.toto[2] = 1;
		KouseiG1.SetActive(true);
		KouseiGN.SetActive(false);
		MenuObj[7].SetActive(false);
		MenuObj[35].SetActive(false);
		MenuObj[39].SetActive(false);
	}

	/// <summary>
	/// Ignores taps while a draw is pending, during tutorial steps 5 to 19, or without enough
	/// tickets.
	/// </summary>
	public void buttonGatya1()
	{
		if (gatyaBotta != 1)
		{
			gatyaD = 0;
			if (TyuutoNow >= 5 && TyuutoNow < 20)
			{
				return;
			}
			if (suuji.tike < GSyurui)
			{
				se.toto[2] = 1;
				return;
			}
			gatyaBotta = 1;
			gatyarenntome = 0;
			nokoritike(GSyurui);
			Gatya1(0);
		}
	}

	/// <summary>
	/// hi 0 is a normal draw with the envelope animation, and hi 1 a rapid roll. Draws with
	/// battle.TekiDoro set (battle rewards, event grant) need no tickets and cost none.
	/// </summary>
	public void Gatya1(int hi)
	{
		if (TyuutoNow == 2)
		{
			TyuutoNow = 3;
		}
		if (hi == 1)
		{
			gatyaW = 0;
		}
		if (gatyaW >= 1)
		{
			return;
		}
		if (suuji.tike < GSyurui && 0 == battle.TekiDoro)
		{
			se.toto[2] = 1;
			return;
		}
		logowait.AllWait = 1;
		renngatya = hi;
		if (hi == 0)
		{
			se.toto[1] = 1;
			GameObject obj = (GameObject)Resources.Load("Prefabs/fuutou");
			obj.transform.position = fuuiti.transform.position;
			Vector3 position = obj.transform.position;
			position.y += 8f;
			obj.transform.position = position;
			Object.Instantiate(obj, obj.transform.position, Quaternion.identity);
			se.toto[8] = 1;
			SousaFuuji.SetActive(true);
			if (0 == battle.TekiDoro)
			{
				if (GSyurui == 1)
				{
					MenuObj[101].SetActive(true);
				}
				else if (GSyurui == 20)
				{
					MenuObj[102].SetActive(true);
				}
				else if (GSyurui == 700)
				{
					MenuObj[103].SetActive(true);
				}
				else if (GSyurui == 8000)
				{
					MenuObj[104].SetActive(true);
				}
				MenuObj[105].SetActive(true);
				MenuObj[106].SetActive(true);
			}
		}
		// Random.Range with ints excludes the top, so roll is 1 to 100 and Range(13, 19) gives ids
		// 13–18.
		int roll = Random.Range(1, 101);
		if (0 == battle.TekiDoro)
		{
			suuji.tike -= GSyurui;
			suuji.suujisinn = 1;
		}
		rennoto = 1;
		if (GSyurui == 1)
		{
			if (roll <= -1)
			{
				kyaraitirann.sentakuID = Random.Range(19, 25);
				if (kyaraitirann.sentakuID % 2 == 0 && Random.Range(1, 4) <= 2)
				{
					kyaraitirann.sentakuID--;
				}
				atari = 1;
				reado = 4;
				otoyoyaku = 7;
				destime = 1.3f;
			}
			else if (roll <= 2 || ataru == 1)
			{
				ataru = 0;
				kyaraitirann.sentakuID = Random.Range(13, 19);
				// Even ids are moved down to the odd id below with the given chance. At 1 in 2,
				// ids 13, 15 and 17 each come up 1/4 of the time and 14, 16 and 18 each 1/12.
				if (kyaraitirann.sentakuID % 2 == 0 && Random.Range(1, 3) <= 1)
				{
					kyaraitirann.sentakuID--;
				}
				atari = 2;
				reado = 3;
				otoyoyaku = 6;
				destime = 1f;
			}
			else if (roll <= 16)
			{
				kyaraitirann.sentakuID = Random.Range(7, 13);
				if (kyaraitirann.sentakuID % 2 == 0 && Random.Range(1, 3) <= 1)
				{
					kyaraitirann.sentakuID--;
				}
				atari = 3;
				reado = 2;
				otoyoyaku = 4;
				destime = 0.8f;
			}
			else
			{
				datakyara.kyarasousuu();
				kyaraitirann.sentakuID = ((datakyara.kyarakei == 0) ? Random.Range(1, 5) : Random.Range(1, 7));
				if (kyaraitirann.sentakuID % 2 == 0 && Random.Range(1, 6) <= 1)
				{
					kyaraitirann.sentakuID--;
				}
				atari = 4;
				reado = 1;
				otoyoyaku = 3;
				destime = 0.7f;
				rennoto = 0;
			}
		}
		else if (GSyurui == 20)
		{
			// Rare gacha: 3% ids 19–24, 52% 13–18, 45% 7–12. Here the low band turns even ids odd
			// with a 2/3 chance.
			if (roll <= 3 || ataru == 1)
			{
				ataru = 0;
				kyaraitirann.sentakuID = Random.Range(19, 25);
				if (kyaraitirann.sentakuID % 2 == 0 && Random.Range(1, 3) <= 1)
				{
					kyaraitirann.sentakuID--;
				}
				atari = 1;
				reado = 4;
				otoyoyaku = 7;
				destime = 1.3f;
			}
			else if (roll <= 55)
			{
				kyaraitirann.sentakuID = Random.Range(13, 19);
				if (kyaraitirann.sentakuID % 2 == 0 && Random.Range(1, 3) <= 1)
				{
					kyaraitirann.sentakuID--;
				}
				atari = 2;
				reado = 3;
				otoyoyaku = 6;
				destime = 1f;
			}
			else
			{
				kyaraitirann.sentakuID = Random.Range(7, 13);
				if (kyaraitirann.sentakuID % 2 == 0 && Random.Range(1, 4) <= 2)
				{
					kyaraitirann.sentakuID--;
				}
				atari = 3;
				reado = 2;
				otoyoyaku = 4;
				destime = 0.8f;
				rennoto = 0;
			}
		}
		else if (GSyurui == 700)
		{
			// S-rare gacha: 2% ids 31–36, 43% 25–30, 55% 19–24.
			if (roll <= 2 || ataru == 1)
			{
				ataru = 0;
				kyaraitirann.sentakuID = Random.Range(31, 37);
				if (kyaraitirann.sentakuID % 2 == 0 && Random.Range(1, 3) <= 1)
				{
					kyaraitirann.sentakuID--;
				}
				atari = 1;
				reado = 4;
				otoyoyaku = 7;
				destime = 1.5f;
			}
			else if (roll <= 45)
			{
				kyaraitirann.sentakuID = Random.Range(25, 31);
				if (kyaraitirann.sentakuID % 2 == 0 && Random.Range(1, 3) <= 1)
				{
					kyaraitirann.sentakuID--;
				}
				// In this method staff 26 comes only through the TekiDoro path, so a roll of 26
				// becomes 25.
				if (kyaraitirann.sentakuID == 26)
				{
					kyaraitirann.sentakuID = 25;
				}
				atari = 2;
				reado = 3;
				otoyoyaku = 6;
				destime = 1f;
			}
			else
			{
				kyaraitirann.sentakuID = Random.Range(19, 25);
				if (kyaraitirann.sentakuID % 2 == 0 && Random.Range(1, 3) <= 1)
				{
					kyaraitirann.sentakuID--;
				}
				atari = 3;
				reado = 2;
				otoyoyaku = 4;
				destime = 0.8f;
				rennoto = 0;
			}
		}
		else if (GSyurui == 8000)
		{
			// SS-rare gacha: 2% ids 43–48, 33% 37–42, 65% 31–36.
			if (roll <= 2 || ataru == 1)
			{
				ataru = 0;
				kyaraitirann.sentakuID = Random.Range(43, 49);
				if (kyaraitirann.sentakuID % 2 == 0 && Random.Range(1, 3) <= 1)
				{
					kyaraitirann.sentakuID--;
				}
				atari = 1;
				reado = 4;
				otoyoyaku = 7;
				destime = 1.8f;
			}
			else if (roll <= 35)
			{
				kyaraitirann.sentakuID = Random.Range(37, 43);
				if (kyaraitirann.sentakuID % 2 == 0 && Random.Range(1, 3) <= 1)
				{
					kyaraitirann.sentakuID--;
				}
				atari = 2;
				reado = 3;
				otoyoyaku = 6;
				destime = 1f;
			}
			else
			{
				kyaraitirann.sentakuID = Random.Range(31, 37);
				if (kyaraitirann.sentakuID % 2 == 0 && Random.Range(1, 3) <= 1)
				{
					kyaraitirann.sentakuID--;
				}
				atari = 3;
				reado = 2;
				otoyoyaku = 4;
				destime = 0.8f;
				rennoto = 0;
			}
		}
		// A reward or event draw replaces the rolled id with TekiDoro and sets the tier from the
		// id. Staff 26, while unowned, counts as the top tier.
		if (battle.TekiDoro >= 1)
		{
			kyaraitirann.sentakuID = battle.TekiDoro;
			if (kyaraitirann.sentakuID == 26 && datakyara.LV[26] == 0)
			{
				atari = 1;
				otoyoyaku = 7;
				destime = 1.3f;
			}
			else if (kyaraitirann.sentakuID > 48)
			{
				atari = 1;
				otoyoyaku = 7;
				destime = 1.3f;
			}
			else if (kyaraitirann.sentakuID > 24)
			{
				atari = 2;
				otoyoyaku = 6;
				destime = 1f;
			}
			else if (kyaraitirann.sentakuID > 6)
			{
				atari = 3;
				otoyoyaku = 4;
				destime = 0.8f;
			}
			else if (kyaraitirann.sentakuID <= 6)
			{
				atari = 4;
				otoyoyaku = 3;
				destime = 0.7f;
			}
			else
			{
				atari = 4;
				otoyoyaku = 3;
				destime = 0.7f;
			}
		}
		// The rarity band always follows the final id in blocks of six, which overrides the values
		// set in the tables.
		if (kyaraitirann.sentakuID <= 6)
		{
			reado = 1;
		}
		else if (kyaraitirann.sentakuID <= 12)
		{
			reado = 2;
		}
		else if (kyaraitirann.sentakuID <= 18)
		{
			reado = 3;
		}
		else if (kyaraitirann.sentakuID <= 24)
		{
			reado = 4;
		}
		else if (kyaraitirann.sentakuID <= 30)
		{
			reado = 5;
		}
		else if (kyaraitirann.sentakuID <= 36)
		{
			reado = 6;
		}
		else if (kyaraitirann.sentakuID <= 42)
		{
			reado = 7;
		}
		else if (kyaraitirann.sentakuID <= 48)
		{
			reado = 8;
		}
		else
		{
			reado = 1;
		}
		if (battle.TekiDoro == 0)
		{
			destime = 9999f;
		}
		// A normal draw waits for a tap (99999 s timeout), and a reward draw reveals itself after
		// destime. A rapid roll shows its result at once and clears gatyarenntome 0.05 s later.
		if (hi == 0)
		{
			gatyaW = 1;
			if (battle.TekiDoro >= 1)
			{
				Invoke("gatyakekka2", destime);
			}
			else
			{
				Invoke("gatyakekka", 99999f);
			}
		}
		else
		{
			Invoke("rentoutuduku", 0.05f);
			gamennidou();
			gatyakekka2();
		}
	}

	private void rentoutuduku()
	{
		gatyarenntome = 0;
	}

	private void gatyakekka()
	{
		MenuObj[106].SetActive(false);
		gatyaD = 1;
		Invoke("gatyakekka2", 0.3f);
	}

	/// <summary>
	/// The gatyaW 2 guard stops a second reveal when a timer and a tap both call this.
	/// </summary>
	private void gatyakekka2()
	{
		gatyaBotta = 0;
		if (gatyaW == 2 && renngatya == 0)
		{
			return;
		}
		if (renngatya == 0)
		{
			gatyaW = 2;
		}
		MenuObj[75].SetActive(false);
		KouseiBato[4].SetActive(false);
		KouseiBato[5].SetActive(false);
		if (atari == 1)
		{
			GameObject obj = (GameObject)Resources.Load("Prefabs/GatyaEfe4b");
			obj.transform.position = fuuiti.transform.position;
			Object.Instantiate(obj, obj.transform.position, Quaternion.identity);
			GameObject obj2 = (GameObject)Resources.Load("Prefabs/GatyaEfe4");
			obj2.transform.position = fuuiti.transform.position;
			Object.Instantiate(obj2, obj2.transform.position, Quaternion.identity);
		}
		else if (atari == 2)
		{
			GameObject obj3 = (GameObject)Resources.Load("Prefabs/GatyaEfe3b");
			obj3.transform.position = fuuiti.transform.position;
			Object.Instantiate(obj3, obj3.transform.position, Quaternion.identity);
			GameObject obj4 = (GameObject)Resources.Load("Prefabs/GatyaEfe3");
			obj4.transform.position = fuuiti.transform.position;
			Object.Instantiate(obj4, obj4.transform.position, Quaternion.identity);
		}
		else if (atari == 3)
		{
			GameObject obj5 = (GameObject)Resources.Load("Prefabs/GatyaEfe");
			obj5.transform.position = fuuiti.transform.position;
			Object.Instantiate(obj5, obj5.transform.position, Quaternion.identity);
		}
		else
		{
			GameObject obj6 = (GameObject)Resources.Load("Prefabs/GatyaEfe2");
			obj6.transform.position = fuuiti.transform.position;
			Object.Instantiate(obj6, obj6.transform.position, Quaternion.identity);
		}
		kyaraitirann.yomiID = 1;
		if (renngatya == 0 || rennoto == 1)
		{
			se.toto[otoyoyaku] = 1;
		}
		SousaFuuji.SetActive(false);
		MenuObj[101].SetActive(false);
		MenuObj[102].SetActive(false);
		MenuObj[103].SetActive(false);
		MenuObj[104].SetActive(false);
		MenuObj[105].SetActive(false);
		KouseiGN.SetActive(false);
		MenuObj[7].SetActive(false);
		MenuObj[35].SetActive(false);
		MenuObj[39].SetActive(false);
		KouseiKS1.SetActive(true);
		KouseiKS2.SetActive(true);
		KouseiKS3.SetActive(true);
		KouseiKS4.SetActive(true);
		// A new staff starts at level 1. Every sixth owned staff queues the next story popup: the
		// 12th gives 12 % 6 = 0, shown as 6/6, and code 100 + 12/6 = 102.
		if (datakyara.LV[kyaraitirann.sentakuID] == 0)
		{
			gatyasinnkyuu[0].SetActive(true);
			datakyara.LV[kyaraitirann.sentakuID] = 1;
			datakyara.kyarasousuu();
			int progress = datakyara.kyarakei % 6;
			if (progress == 0)
			{
				progress = 6;
			}
			MenuTxt[9].text = "( Next Story " + progress + " / 6 )";
			if (progress == 6)
			{
				ZennMesseOpne = 100 + datakyara.kyarakei / 6;
			}
			osikko.osiko = 0;
			osikko.push = false;
		}
		else if (datakyara.LV[kyaraitirann.sentakuID] >= 0)
		{
			gatyasinnkyuu[1].SetActive(true);
			// A duplicate raises the level by one, except at 99 or 999 where it stays.
			if (datakyara.LV[kyaraitirann.sentakuID] == 99 || datakyara.LV[kyaraitirann.sentakuID] == 999)
			{
				MenuObj[10].SetActive(true);
				kaburiup.text = datakyara.LV[kyaraitirann.sentakuID] + " → " + datakyara.LV[kyaraitirann.sentakuID];
			}
			else
			{
				MenuObj[10].SetActive(false);
				datakyara.LV[kyaraitirann.sentakuID]++;
				kaburiup.text = datakyara.LV[kyaraitirann.sentakuID] - 1 + " → " + datakyara.LV[kyaraitirann.sentakuID];
			}
		}
		if (battle.BatoNow == 0)
		{
			MenuObj[67].SetActive(true);
			// The rapid-roll button shows when this gacha's rapid roll is unlocked. The normal
			// gacha also needs enough tickets for another roll.
			if (GSyurui == 1 && databatoru.Bkuria[181] >= 1 && suuji.tike >= GSyurui)
			{
				gatyasinnkyuu[2].SetActive(true);
			}
			else if (GSyurui == 20 && databatoru.Bkuria[183] >= 1)
			{
				gatyasinnkyuu[2].SetActive(true);
			}
			else if (GSyurui == 700 && databatoru.Bkuria[185] >= 1)
			{
				gatyasinnkyuu[2].SetActive(true);
			}
			else if (GSyurui == 8000 && databatoru.Bkuria[187] >= 1)
			{
				gatyasinnkyuu[2].SetActive(true);
			}
		}
		else
		{
			MenuObj[67].SetActive(false);
			gatyasinnkyuu[2].SetActive(false);
		}
		datakyara.LvSave(kyaraitirann.sentakuID);
		datakyara.LvSet(kyaraitirann.sentakuID);
		jisseki component = GetComponent<jisseki>();
		component.jissekikakuninn();
	}

	public void taitoruhe()
	{
		se.toto[1] = 1;
		// The delay lets the click sound play before the title scene loads.
		Invoke("title", 0.15f);
	}

	private void title()
	{
		SceneManager.LoadScene("op");
	}

	public void sutoitirann()
	{
		se.toto[1] = 1;
		akahazusi();
		sutoitirannjyunnbi();
		MenuObj[14].SetActive(true);
	}

	public void sutoitirannjyunnbi()
	{
		datakyara.kyarasousuu();
		// Staff still needed for the next chapter: 14 owned gives 14 % 6 = 2, so 4 more. 60 owned
		// shows the completion text.
		int remaining = datakyara.kyarakei % 6;
		remaining = 6 - remaining;
		if (remaining == 0)
		{
			remaining = 6;
		}
		MenuTxt[26].text = "新規社員あと " + remaining + "人";
		if (datakyara.kyarakei == 60)
		{
			MenuTxt[26].text = "[コンプリート！]";
		}
		for (int i = 0; i < 10; i++)
		{
			if (SutoNew[i] == 1)
			{
				SutoObj[i].SetActive(false);
			}
			else
			{
				SutoObj[i].SetActive(true);
			}
		}
		if (SutoNew[8] == 1)
		{
			MenuObj[73].SetActive(false);
			MenuObj[74].SetActive(true);
		}
		else
		{
			MenuObj[73].SetActive(true);
			MenuObj[74].SetActive(false);
		}
		// Chapter buttons 1 to 9 show when fewer than total/6 chapters are unlocked. The content
		// height is 140 + 178 per chapter, but at least 1080, so 5 chapters get 1080 instead of
		// 1030.
		int chapters = datakyara.kyarakei / 6;
		for (int j = 1; j < 10; j++)
		{
			if (chapters > j)
			{
				sutoObj[j].SetActive(true);
			}
			else
			{
				sutoObj[j].SetActive(false);
			}
		}
		MenuObj[48].GetComponent<RectTransform>().sizeDelta = new Vector2(960f, 140 + 178 * chapters);
		if (140 + 178 * chapters < 1080)
		{
			MenuObj[48].GetComponent<RectTransform>().sizeDelta = new Vector2(960f, 1080f);
		}
		if (sutoiti == 0)
		{
			myScrollRect4.verticalNormalizedPosition = 1f;
		}
		sutoiti = 1;
	}

	public void sutoitirannend()
	{
		if (Story.Sstart <= 0)
		{
			se.toto[2] = 1;
			MenuObj[14].SetActive(false);
			KouseiSonota[0].SetActive(true);
		}
	}

	public void keyitirann()
	{
		se.toto[1] = 1;
		akahazusi();
		MenuObj[49].SetActive(true);
		keyitirannjyunnbi();
	}

	public void keyitirannjyunnbi()
	{
		// Key file i unlocks at rank 10·(i+1): rank 35 shows files 0 to 2. Unread files get a
		// "New" badge.
		for (int i = 0; i < 15; i++)
		{
			if (suuji.rannku >= (i + 1) * 10)
			{
				Fileitirann.id = i;
				bobj[i] = (GameObject)Resources.Load("Prefabs/FileButton");
				GameObject gameObject = Object.Instantiate(bobj[i]);
				gameObject.transform.SetParent(fuuiti6.transform, false);
				Vector3 position = gameObject.transform.position;
				position.y += (float)(i * -0.9);
				gameObject.transform.position = position;
				if (KeyNew[i] == 0)
				{
					bobj[i] = (GameObject)Resources.Load("Prefabs/New");
					GameObject gameObject2 = Object.Instantiate(bobj[i]);
					gameObject2.transform.SetParent(gameObject.transform, false);
					Vector3 position2 = gameObject2.transform.position;
					position2.x += 0.15f;
					position2.y += 1.4f;
					gameObject2.transform.position = position2;
				}
			}
		}
		// Fileitirann.id ends on the last file created. Fewer than seven files turn scrolling off,
		// and otherwise the height is 290 + 144·id with a minimum of 960 (id 7 gives 1298).
		if (Fileitirann.id < 6)
		{
			MenuObj[57].GetComponent<ScrollRect>().enabled = false;
			MenuObj[58].SetActive(false);
			return;
		}
		MenuObj[57].GetComponent<ScrollRect>().enabled = true;
		MenuObj[58].SetActive(true);
		MenuObj[51].GetComponent<RectTransform>().sizeDelta = new Vector2(960f, 290 + 144 * Fileitirann.id);
		if (290 + 144 * Fileitirann.id < 960)
		{
			MenuObj[51].GetComponent<RectTransform>().sizeDelta = new Vector2(960f, 960f);
		}
		if (keyiti == 0)
		{
			myScrollRect5.verticalNormalizedPosition = 1f;
		}
		keyiti = 1;
	}

	public void keyitirannend()
	{
		se.toto[2] = 1;
		MenuObj[49].SetActive(false);
		KouseiSonota[0].SetActive(true);
	}

	public void keykobetu()
	{
		se.toto[1] = 1;
		// Opening a file marks it read and saves that, so the badge goes away when the list is
		// rebuilt.
		KeyNew[Fileitirann.id] = 1;
		PlayerPrefs.SetInt("KeyNewPP" + Fileitirann.id, 1);
		MenuTxt[27].text = datatext.key[Fileitirann.id];
		keytxt.text = datatext.keyb[Fileitirann.id];
		Image component = MenuObj[90].GetComponent<Image>();
		component.sprite = Resources.Load<Sprite>(datatext.keyg[Fileitirann.id]);
		MenuObj[50].SetActive(true);
	}

	public void keykobetuend()
	{
		se.toto[2] = 1;
		MenuObj[50].SetActive(false);
		MenuObj[49].SetActive(false);
		MenuObj[49].SetActive(true);
		keyitirannjyunnbi();
	}

	public void helpitirann()
	{
		se.toto[1] = 1;
		akahazusi();
		MenuObj[54].SetActive(true);
		helpitirannjyunnbi();
	}

	public void helpitirannjyunnbi()
	{
		int rank = suuji.rannku;
		int hidden = 0;
		// Forty help pages. Pages 8 and 9 need rank 3, 22 and 23 rank 7, 30 rank 9 and 21 rank 15.
		// Hidden pages leave no gap in the layout.
		for (int i = 0; i < 40; i++)
		{
			Fileitirann.id = i;
			if ((i == 8 && rank < 3) || (i == 9 && rank < 3) || (i == 22 && rank < 7) || (i == 23 && rank < 7) || (i == 30 && rank < 9) || (i == 21 && rank < 15))
			{
				hidden++;
				continue;
			}
			bobj[i] = (GameObject)Resources.Load("Prefabs/FileButton");
			GameObject gameObject = Object.Instantiate(bobj[i]);
			gameObject.transform.SetParent(fuuiti7.transform, false);
			Vector3 position = gameObject.transform.position;
			position.y += (float)((i - hidden) * -0.85);
			gameObject.transform.position = position;
			if (HeruNew[i] == 0)
			{
				bobj[i] = (GameObject)Resources.Load("Prefabs/New");
				GameObject gameObject2 = Object.Instantiate(bobj[i]);
				gameObject2.transform.SetParent(gameObject.transform, false);
				Vector3 position2 = gameObject2.transform.position;
				position2.x += 0.15f;
				position2.y += 1.4f;
				gameObject2.transform.position = position2;
			}
		}
		// The height counts only shown pages: at rank 1, 6 pages are hidden, so it is 290 + 136·33
		// = 4778.
		MenuObj[56].GetComponent<RectTransform>().sizeDelta = new Vector2(960f, 290 + 136 * (Fileitirann.id - hidden));
		if (heruiti == 0)
		{
			myScrollRect6.verticalNormalizedPosition = 1f;
		}
		heruiti = 1;
	}

	public void helpitirannend()
	{
		se.toto[2] = 1;
		MenuObj[54].SetActive(false);
		KouseiSonota[0].SetActive(true);
	}

	public void helpkobetu()
	{
		se.toto[1] = 1;
		HeruNew[Fileitirann.id] = 1;
		PlayerPrefs.SetInt("HeruNewPP" + Fileitirann.id, 1);
		MenuTxt[29].text = datatext.help[Fileitirann.id];
		heruputxt.text = datatext.helpb[Fileitirann.id];
		MenuObj[55].SetActive(true);
	}

	public void helpkobetuend()
	{
		se.toto[2] = 1;
		MenuObj[55].SetActive(false);
		MenuObj[54].SetActive(false);
		MenuObj[54].SetActive(true);
		helpitirannjyunnbi();
	}

	public void optionbutton()
	{
		se.toto[1] = 1;
		MenuObj[118].SetActive(true);
	}

	public void optionmodorubutton()
	{
		se.toto[2] = 1;
		MenuObj[118].SetActive(false);
	}

	public void kurebo()
	{
		se.toto[1] = 1;
		MenuObj[119].SetActive(true);
	}

	public void kuremodo()
	{
		se.toto[2] = 1;
		MenuObj[119].SetActive(false);
	}

	public void saito()
	{
		Application.OpenURL("http://games.example/index.html");
	}

	/// <summary>
	/// Opens the store page for the running platform. Other platforms do nothing.
	/// </summary>
	public void rebyuu()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			Application.OpenURL("https://itunes.apple.com/app/idYOUR_APP_ID?l=ja&ls=1&mt=8");
		}
	}

	/// <summary>
	/// Only asks for confirmation. yesunokyoutuu type 4 runs the deletion.
	/// </summary>
	public void buttonDataSakujyo()
	{
		se.toto[1] = 1;
		logowait.AllWait = 1;
		SenntakuTaipu = 4;
		SentakuText[0].text = "<color=#ff0000ff>※全てのセーブデータを削除します。\n※本当に削除しますか？</color>";
		Senntakusi[0].SetActive(true);
	}

	/// <summary>
	/// Full reset. Purchase flags 0 to 4 are copied out before DeleteAll and written back, so owned
	/// purchases stay.
	/// </summary>
	public void buttonDataSakujyo2()
	{
		for (int i = 0; i <= 4; i++)
		{
			kakikoko[i] = PlayerPrefs.GetInt("KAKINNPP" + i);
		}
		PlayerPrefs.DeleteAll();
		for (int j = 0; j <= 4; j++)
		{
			if (kakikoko[j] >= 1)
			{
				shop.KAKINN[j] = 1;
				PlayerPrefs.SetInt("KAKINNPP" + j, shop.KAKINN[j]);
			}
		}
		// Starting values after the wipe: rank 1, fame 0, funds 20, tickets 3, energy 5 and
		// tutorial step 0.
		PlayerPrefs.SetInt("nokoriH[0]", 0);
		PlayerPrefs.DeleteKey("rannku");
		PlayerPrefs.DeleteKey("meisei");
		PlayerPrefs.DeleteKey("sikinn");
		PlayerPrefs.DeleteKey("tike");
		PlayerPrefs.DeleteKey("enaji");
		PlayerPrefs.SetInt("rannku", 1);
		PlayerPrefs.SetInt("meisei", 0);
		PlayerPrefs.SetInt("sikinn", 20);
		PlayerPrefs.SetInt("tike", 3);
		PlayerPrefs.SetInt("enaji", 5);
		PlayerPrefs.SetInt("TyuutoNowPP", 0);
		PlayerPrefs.SetInt("GuredoPP", 0);
		PlayerPrefs.DeleteKey("syanamePP");
		nojya = 0;
		PlayerPrefs.SetInt("nojyaPP", 0);
		for (int k = 1; k <= 3; k++)
		{
			PlayerPrefs.SetInt("hakenn" + k, 0);
		}
		for (int l = 1; l <= 9; l++)
		{
			PlayerPrefs.SetInt("bato" + l, 0);
		}
		PlayerPrefs.SetInt("batotaguPP", 1);
		for (int m = 1; m <= 3; m++)
		{
			PlayerPrefs.SetInt("kunnrenn" + m, 0);
		}
		PlayerPrefs.SetInt("kannbannPP", 0);
		for (int n = 1; n <= 3; n++)
		{
			PlayerPrefs.SetInt("UpgurePP" + n, 0);
		}
		for (int i = 1; i <= 3; i++)
		{
			PlayerPrefs.SetInt("kUpgurePP" + i, 0);
		}
		// A zero date makes the next launch count as a new day, so the login bonus starts again
		// from day 1.
		PlayerPrefs.SetInt("year", 0);
		PlayerPrefs.SetInt("month", 0);
		PlayerPrefs.SetInt("day", 0);
		// Static arrays keep their values across scene loads, so the slots are cleared by hand
		// before returning to the title.
		hakenn[1] = 0;
		hakenn[2] = 0;
		hakenn[3] = 0;
		for (int i = 1; i <= 3; i++)
		{
			hakenn[i] = 0;
		}
		for (int i = 1; i <= 9; i++)
		{
			bato[i] = 0;
		}
		for (int i = 1; i <= 3; i++)
		{
			kunnrenn[i] = 0;
		}
		SceneManager.LoadScene("op");
	}

	public void tesusakujyo()
	{
		se.toto[1] = 1;
		// Sets the letter flag back to 1, so the letter icon shows on the home tab again.
		databatoru.Bkuria[184] = 1;
		datakyara.BatorukuriasuuSave(184);
	}

	public void tesu2()
	{
		se.toto[1] = 1;
		// Sets every staff level 1–48 to 0 and saves each under "kyaraLv" + id.
		for (int i = 1; i <= 48; i++)
		{
			datakyara.LV[i] = 0;
			int key = i;
			PlayerPrefs.SetInt("kyaraLv" + key, datakyara.LV[key]);
		}
	}
}
