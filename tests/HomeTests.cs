/*
 * Checks the home screen's income side: per-second gains and rank-ups, the headline member, office
 * upgrades and achievements. Start saves members 3 and 4, a headline id and starting funds, then
 * goes home. Second advances one frame of exactly one second, so each call is one income tick. The
 * values are read from the menu texts and from suuji's fields and compared with worked numbers. A
 * rank-up waits while menubutton.kikanntome is 1.
 */
using System;
using UnityEngine;
using Xunit;

public class HomeTests : GameTest
{
	// Member 3 (level 1) and member 4 (level 300: SE 247, KI 278, so fame +8 and funds +17 a second as
	// headline) owned, no login popup, then home.
	static void Start(int kannbann = 0, int sikinn = 20)
	{
		LoginTaken();
		PlayerPrefs.SetInt("yoyakuPP0", 1);
		PlayerPrefs.SetInt("kyaraLv3", 1);
		PlayerPrefs.SetInt("kyaraLv4", 300);
		PlayerPrefs.SetInt("kannbannPP", kannbann);
		PlayerPrefs.SetInt("sikinn", sikinn);
		ToHome();
	}

	// One frame of a second: exactly one income tick.
	static void Second()
	{
		Program.Frame(1f, false, false);
	}

	[Fact]
	public void IncomeGrowsEachSecondAndAtTheNextRankFameTheRankRisesWithItsRewards()
	{
		// Headline member 4 gives +8 fame and +17 funds a second, and rank 1's target is 40.
		Start(4);
		Click("osippa.PushDown");
		osippa rates = Get<osippa>();
		Assert.Equal("毎秒 +8", rates.byousokuText[0].text);
		Assert.Equal("毎秒 +17", rates.byousokuText[1].text);
		Assert.Equal("毎秒 +0", rates.byousokuText[2].text);
		Assert.Equal("Next:40", rates.byousokuText[4].text);
		Click("osippa.PushUp");
		Assert.False(rates.okuhyouji.activeSelf);

		int meisei = suuji.meisei, sikinn = suuji.sikinn, tike = suuji.tike, enaji = suuji.enaji;
		Second();
		Assert.Equal(meisei + 8, suuji.meisei);
		Assert.Equal(sikinn + 17, suuji.sikinn);
		Assert.Equal(suuji.meisei, PlayerPrefs.GetInt("meisei"));
		Assert.Equal(suuji.sikinn, PlayerPrefs.GetInt("sikinn"));
		while (suuji.meisei + 8 < 40) Second();
		sikinn = suuji.sikinn;
		Second();
		Assert.Equal(2, suuji.rannku);
		Assert.Equal(2, PlayerPrefs.GetInt("rannku"));
		// The rank-up to 2 adds 52 funds, 2 tickets and 30 energy on top of the tick's 17.
		Assert.Equal(sikinn + 17 + 52, suuji.sikinn);
		Assert.Equal(tike + 2, suuji.tike);
		Assert.Equal(enaji + 30, suuji.enaji);
		suuji panel = Get<suuji>();
		Assert.Equal("1 → 2", panel.SuujiTxt[0].text);
		Assert.Equal("資金：52\nガチャチケ：2\nエナジー：30", panel.SuujiTxt[1].text);

		Frames(0.4f);
		// After 0.4 seconds the rank panel's button closes it, and rank 2's target then reads 130.
		Click("suuji.button");
		Assert.False(panel.SuujiObj[0].activeSelf);
		Click("osippa.PushDown");
		Assert.Equal("Next:130", rates.byousokuText[4].text);
	}

	[Fact]
	public void TheRankThresholdsFollowTheirBandsAndRankUpsChainAndWaitForOpenDialogs()
	{
		// suuji.NextRannku sets Rnext from rannku; ranks on both sides of each band edge are
		// checked, e.g. 35 gives 36760 and 36 gives 46666.
		int[] rank = { 35, 36, 41, 51, 151, 301 };
		int[] next = { 36760, 46666, 75655, 156070, 1710085, 8154100 };
		for (int i = 0; i < rank.Length; i++)
		{
			suuji.rannku = rank[i];
			suuji.NextRannku();
			Assert.Equal(next[i], suuji.Rnext);
		}

		Start();
		suuji.rannku = 49;
		suuji.meisei = 120000;
		// kikanntome 1 holds the rank-up despite 120000 fame; once it is 0 the rank goes to 50,
		// with 1850 funds, 100 tickets and 612 energy.
		menubutton.kikanntome = 1;
		Frames(0.2f);
		Assert.Equal(49, suuji.rannku);
		menubutton.kikanntome = 0;
		int sikinn = suuji.sikinn, tike = suuji.tike, enaji = suuji.enaji;
		Frames(0.1f);
		Assert.Equal(50, suuji.rannku);
		Assert.Equal(sikinn + 1850, suuji.sikinn);
		Assert.Equal(tike + 100, suuji.tike);
		Assert.Equal(enaji + 612, suuji.enaji);
		// Fame 120000 is past rank 50's 112510 too: the button goes on to rank 51, then closes.
		Frames(0.4f);
		Click("suuji.button");
		Assert.Equal(51, suuji.rannku);
		Assert.Equal(tike + 100 + 102, suuji.tike);
		Frames(0.4f);
		// Rank 51 is the last one the fame reaches, so this press only closes the panel.
		Click("suuji.button");
		Assert.Equal(51, suuji.rannku);
		Assert.False(Get<suuji>().SuujiObj[0].activeSelf);
	}

	[Fact]
	public void TheHeadlineMemberAddsItsBonusGreetsShortensTimersAndIsRemoved()
	{
		// Below rank 3 a notice covers the headline button.
		PlayerPrefs.SetInt("rannku", 3);
		Start();
		Click("menubutton.buttonkannbann");
		// Cell 1 is refused: kannbann stays 0 and KouseiK1 shows.
		Click("kyaraitirann[1].buttonkyara");
		Assert.Equal(0, menubutton.kannbann);
		Assert.True(Menu.KouseiK1.activeSelf);
		Click("kyaraitirann[4].buttonkyara");
		Assert.Equal(4, menubutton.kannbann);
		Assert.Equal(4, PlayerPrefs.GetInt("kannbannPP"));
		Assert.Equal("イルカライダー\nLv 300", Menu.kannbannname.text);
		Assert.Equal("  <看板社員補正>\n名声：8\n資金：17\nチケ：0\nエナジー：0", Menu.hoseitext.text);
		// The headline's 8 fame goes into suuji.meiseia.
		Assert.Equal(8, suuji.meiseia);
		Assert.Equal("イルカライダーです！", Menu.kannmesse[0].text);

		// The greeting turns 100 into 99 and saves it but leaves 4 as it is, and it takes about
		// one second off the balloon's timeleft.
		time.nokorimoto[1] = 100;
		time.nokorimoto[2] = 4;
		float balloon = Barunn.timeleft;
		Click("menubutton.homemesseButton");
		Assert.Equal(99, time.nokorimoto[1]);
		Assert.Equal(99, PlayerPrefs.GetInt("nokorimotoH[1]"));
		Assert.Equal(4, time.nokorimoto[2]);
		Assert.InRange(Barunn.timeleft, balloon - 1.1f, balloon - 0.9f);

		Click("menubutton.buttonkannbann");
		Click("menubutton.buttonitirannHazusu");
		Assert.Equal(0, menubutton.kannbann);
		Assert.Equal(0, PlayerPrefs.GetInt("kannbannPP"));
		Assert.Equal("(不在)", Menu.kannbannname.text);
		Assert.Equal(0, suuji.meiseia);
		// With no headline member the greeting changes no timer.
		Click("menubutton.homemesseButton");
		Assert.Equal(99, time.nokorimoto[1]);
	}

	[Fact]
	public void AnOfficeUpgradeSpendsFundsRaisesTheRateAndIsRefusedWhenGreyed()
	{
		Start(0, 1000);
		// Two office upgrades cost 30 then 45, leaving 925; level 2 gives +3 funds a second, and
		// the next level costs 150.
		Click("menubutton.ofisu");
		Click("menubutton.ofisu");
		Assert.Equal(1000 - 30 - 45, suuji.sikinn);
		Assert.Equal(2, PlayerPrefs.GetInt("UpgurePP1"));
		Assert.Equal("オフィス改築　ＬＶ2", Menu.upgure[1].text);
		Assert.Equal("資金+3", Menu.upgure2[1].text);
		Assert.Equal(" (価格150)", Menu.upgure3[1].text);
		Assert.Equal(3, suuji.sikinna);

		// ofisu3 is greyed at 925 funds, and its click throws without spending anything.
		Assert.True(Menu.upgurefuka[3].activeSelf);
		Assert.False(Menu.upgurefuka[1].activeSelf);
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.ofisu3"));
		Assert.Equal(925, suuji.sikinn);
		Assert.Equal(0, menubutton.Upgure[3]);
	}

	[Fact]
	public void TheUpgradePricesFollowTheirCurvesAndTheBonusesTheirSums()
	{
		// Saved levels 4, 1 and 10 give prices of 990, 2000000 and 160000.
		PlayerPrefs.SetInt("UpgurePP1", 4);
		PlayerPrefs.SetInt("UpgurePP2", 1);
		PlayerPrefs.SetInt("UpgurePP3", 10);
		Start(0, 5000000);
		Assert.Equal(" (価格990)", Menu.upgure3[1].text);
		Assert.Equal("資金+10", Menu.upgure2[1].text);
		Assert.Equal(" (価格2000000)", Menu.upgure3[2].text);
		Assert.Equal(" (価格160000)", Menu.upgure3[3].text);
		Assert.Equal("エナジー+10", Menu.upgure2[3].text);

		// Buying item 3 raises its rate from 10 to 12 and its price to 209650.
		Click("menubutton.ofisu3");
		Assert.Equal("エナジー+12", Menu.upgure2[3].text);
		Assert.Equal(" (価格209650)", Menu.upgure3[3].text);
		Assert.Equal(12, suuji.enajia);
		Click("menubutton.ofisu2");
		Assert.Equal(" (価格2400000)", Menu.upgure3[2].text);
		Assert.Equal("チケ+2", Menu.upgure2[2].text);
		Click("menubutton.ofisu2");
		Assert.Equal(" (価格2550000)", Menu.upgure3[2].text);
		// 5000000 - 160000 - 2000000 - 2400000 leaves 440000, below 2550000, so the third item 2
		// purchase throws and Upgure[2] stays 3.
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.ofisu2"));
		Assert.Equal(3, menubutton.Upgure[2]);
	}

	[Fact]
	public void AClaimableAchievementPaysItsRewardAndRaisesItsSavedRank()
	{
		// Members 5 to 7 plus 3 and 4 make five owned, meeting track 3's first target of 5.
		for (int i = 5; i <= 7; i++) PlayerPrefs.SetInt("kyaraLv" + i, 1);
		Start();
		jisseki tracks = Get<jisseki>();
		Click("jisseki.jissekibutton");
		Assert.True(tracks.DataObj[0].activeSelf);
		Assert.Equal("5 / 5", tracks.DataTxt[3].text);
		Assert.Equal("Rank:0", tracks.DataRTxt[3].text);
		Assert.Equal("報酬:資金 1000", tracks.DataHTxt[3].text);
		Assert.False(tracks.DataBObj[3].activeSelf);
		Assert.True(tracks.DataBObj[0].activeSelf);
		Assert.True(tracks.DataObj[1].activeSelf);

		int enaji = suuji.enaji, sikinn = suuji.sikinn;
		// Track 0 isn't claimable, so its button throws and nothing is paid.
		Assert.Throws<InvalidOperationException>(() => Click("jisseki.housyuu0"));
		Assert.Equal(enaji, suuji.enaji);
		// Claiming pays 1000 funds, saves rank3 as 1, and moves the target to 10 with a reward of
		// 4000.
		Click("jisseki.housyuu3");
		Assert.Equal(sikinn + 1000, suuji.sikinn);
		Assert.Equal(1, PlayerPrefs.GetInt("rank3"));
		Assert.Equal("5 / 10", tracks.DataTxt[3].text);
		Assert.Equal("Rank:1", tracks.DataRTxt[3].text);
		Assert.Equal("報酬:資金 4000", tracks.DataHTxt[3].text);
		Assert.True(tracks.DataBObj[3].activeSelf);

		Click("jisseki.endbutton");
		Assert.False(tracks.DataObj[0].activeSelf);
		// Once the list is closed, its claim buttons can't be pressed.
		Assert.Throws<InvalidOperationException>(() => Click("jisseki.housyuu4"));
	}

	[Fact]
	public void TheTargetsAndRewardsGrowWithTheRankAndTheLastEnergyRankEndsTheTrack()
	{
		Start();
		// Ranks are set directly, and the list shows the targets and rewards for them, e.g. track
		// 0 at rank 7: 512 and energy 230400.
		jisseki.rank[0] = 7;
		jisseki.rank[1] = 3;
		jisseki.rank[2] = 2;
		jisseki.rank[5] = 14;
		jisseki.sikinnzenn = 2000000000;
		jisseki tracks = Get<jisseki>();
		Click("jisseki.jissekibutton");
		Assert.Equal("0 / 512", tracks.DataTxt[0].text);
		Assert.Equal("報酬:エナジー 230400", tracks.DataHTxt[0].text);
		Assert.Equal("0 / 240", tracks.DataTxt[1].text);
		Assert.Equal("報酬:名声 12800", tracks.DataHTxt[1].text);
		Assert.Equal("0 / 2700", tracks.DataTxt[2].text);
		Assert.Equal("報酬:ガチャチケ 270", tracks.DataHTxt[2].text);
		Assert.Equal("<size=28>2000000000 / 2000000000</size>", tracks.DataTxt[5].text);
		Assert.Equal("報酬:エナジー 7290000", tracks.DataHTxt[5].text);

		int enaji = suuji.enaji;
		// sikinnzenn 2000000000 meets track 5's target at rank 14; claiming pays 7290000 energy
		// and reaches rank 15, after which the reward reads 0 and the button can't be pressed
		// again.
		Click("jisseki.housyuu5");
		Assert.Equal(enaji + 7290000, suuji.enaji);
		Assert.Equal(15, PlayerPrefs.GetInt("rank5"));
		Assert.Equal("報酬:エナジー 0", tracks.DataHTxt[5].text);
		Assert.True(tracks.DataBObj[5].activeSelf);
		Assert.True(tracks.DataBObj[6].activeSelf);
		Assert.Throws<InvalidOperationException>(() => Click("jisseki.housyuu5"));
	}
}
