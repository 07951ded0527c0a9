/*
 * Runs dispatch jobs and training from the home screen. Start saves member 3's level and skips the
 * login notices; Send puts a member in slot 1 and picks a job; Finish moves time.starttime[1] back
 * 1000 seconds so the next frames see the job as done. The tests then read the report
 * (time.houkoku and Menu.hakennmesse), suuji's counters, datakyara's levels and JYO, and the
 * PlayerPrefs save. JYO reads 1 while a member is out on a job, 2 while training, and 0 once
 * either ends.
 */
using System;
using UnityEngine;
using Xunit;

public class DispatchTests : GameTest
{
	// Member 3 (water, SE 6 KI 7 at level 1: job 1 at 100%) owned, no login popup, then home.
	static void Start(int level = 1)
	{
		LoginTaken();
		PlayerPrefs.SetInt("yoyakuPP0", 1);
		PlayerPrefs.SetInt("kyaraLv3", level);
		ToHome();
	}

	// Slot 1 gets the member in cell `cell` and is sent on list entry `entry` (entry 1 is job 1).
	static void Send(int cell, int entry)
	{
		Click("menubutton.buttonMain2");
		Click("menubutton.hakennbutton1");
		Click("kyaraitirann[" + cell + "].buttonkyara");
		Click("menubutton.hakenntannki1");
		Click("hakennitirann[" + entry + "].hakennerabu");
		Frames(0.1f);
	}

	static void Finish()
	{
		// 1000 seconds is more than job 1's 10 and job 39's 180, so either finishes in the next
		// frames; only slot 1 is moved.
		time.starttime[1] -= 1000;
		Frames(0.5f);
	}

	[Fact]
	public void AMemberSentOnJob1ComesBackWithTheReportRewardsExpAndJob2Unlocked()
	{
		Start();
		Send(3, 1);
		Assert.Equal(1, datakyara.JYO[3]);
		// Job 1 runs 10 seconds, so the countdown text starts with 残り 00:00:.
		Assert.Equal(10, time.nokorimoto[1]);
		Assert.StartsWith("残り 00:00:", Get<time>().nokoritext[1].text);
		int meisei = suuji.meisei, sikinn = suuji.sikinn, enaji = suuji.enaji;
		Finish();
		Assert.True(Get<time>().houkoku.activeSelf);
		Assert.Equal("シロちゃん、ただいま戻りました！", Menu.hakennmesse[0].text);
		Assert.Equal("■ たんぽぽ摘み ■", Menu.hakennmesse[3].text);
		// Job 1 pays suuji.meisei +10, sikinn +20 and enaji +10.
		Assert.Equal(meisei + 10, suuji.meisei);
		Assert.Equal(sikinn + 20, suuji.sikinn);
		Assert.Equal(enaji + 10, suuji.enaji);
		// Its exp takes member 3 from level 1 to 5 at once.
		Assert.Equal(5, datakyara.LV[3]);
		Assert.Equal(1, PlayerPrefs.GetInt("HkuriaPP1"));
		Assert.Equal(0, datakyara.JYO[3]);

		Click("time.houkokutoji");
		Assert.False(Get<time>().houkoku.activeSelf);
		Click("menubutton.hakenntannki1");
		// With job 1 cleared, list entry 3 shows the next job.
		Assert.Equal("●庭の草むしり", Get<hakennitirann>(3).hd[1].text);
	}

	[Fact]
	public void AFailedRollPaysNothingAndTheReportsReDispatchSendsAgain()
	{
		Start();
		Send(3, 1);
		// SE and KI are zeroed after sending, so the roll at the end fails and hakennkahi is 0.
		datakyara.SE[3] = 0;
		datakyara.KI[3] = 0;
		int sikinn = suuji.sikinn, enaji = suuji.enaji;
		Finish();
		Assert.Equal(0, time.hakennkahi);
		Assert.Equal("お仕事は失敗しちゃいました…", Menu.hakennmesse[1].text);
		Assert.Equal(sikinn, suuji.sikinn);
		Assert.Equal(enaji, suuji.enaji);
		Assert.Equal(1, datakyara.LV[3]);
		Assert.Equal(0, datahakenn.Hkuria[1]);
		// A failed job still counts in jisseki.hakennzenn.
		Assert.Equal(1, jisseki.hakennzenn);

		// The report's list entry 1 closes the report and sends member 3 again at once.
		Click("hakennitirann[1].hakennerabu");
		Assert.False(Get<time>().houkoku.activeSelf);
		Assert.Equal(1, datakyara.JYO[3]);
		Assert.Equal(1, datakyara.HAKE[1]);
	}

	[Fact]
	public void CancelFreesTheMemberWithNoReward()
	{
		Start();
		Send(3, 1);
		int sikinn = suuji.sikinn;
		// Cancel then Yes frees member 3 in memory and in the save, so Finish afterwards shows no
		// report and pays nothing.
		Click("menubutton.hakenntyuusi1");
		Click("menubutton.YesButton");
		Assert.Equal(0, datakyara.JYO[3]);
		Assert.Equal(0, PlayerPrefs.GetInt("kyaraJYO3"));
		Finish();
		Assert.False(Get<time>().houkoku.activeSelf);
		Assert.Equal(sikinn, suuji.sikinn);
		Assert.Equal(0, datahakenn.Hkuria[1]);
	}

	[Fact]
	public void TheAdHalvesTheTimeLeft()
	{
		Start();
		Send(3, 1);
		time.starttime[1] -= 4;
		Frames(0.1f);
		// After 4 seconds, nokori[1] is the time left; the ad makes nokorimoto 10 - left / 2, e.g.
		// 6 left gives 7, i.e. 3 left.
		int left = time.nokori[1];
		Click("menubutton.hakennCM1");
		Assert.Equal(10 - left / 2, time.nokorimoto[1]);
		Assert.Equal(time.nokorimoto[1], PlayerPrefs.GetInt("nokorimotoH[1]"));
		Assert.True(Menu.MenuObj[47].activeSelf);
	}

	[Fact]
	public void Job39RaisesALevel99MemberTo100()
	{
		Start(99);
		Click("menubutton.buttonMain2");
		Click("menubutton.hakennbutton1");
		Click("kyaraitirann[3].buttonkyara");
		Assert.True(Menu.MenuObj[11].activeSelf);
		// At level 99, picking member 3 opens MenuObj[11], and syugyou1 starts a 180-second job
		// whose end lifts the member to 100.
		Click("menubutton.syugyou1");
		Frames(0.1f);
		Assert.Equal(180, time.nokorimoto[1]);
		Finish();
		Assert.Equal(100, datakyara.LV[3]);
		Assert.Equal(100, PlayerPrefs.GetInt("kyaraLv3"));
		Assert.Equal("ＬＶアップ！\n99 → 100", Menu.hakennmesse[5].text);
	}

	[Fact]
	public void TheWrongElementOrACostAboveTheEnergyIsRefused()
	{
		// Jobs 1 to 6 cleared list job 7, which takes water members only.
		for (int i = 1; i <= 6; i++) PlayerPrefs.SetInt("HkuriaPP" + i, 1);
		PlayerPrefs.SetInt("kyaraLv1", 1);
		// Slot 2 holds member 27, not owned (level 0): job 1 would cost it 3 of the 5 energy.
		PlayerPrefs.SetInt("hakenn2", 27);
		Start();
		Click("menubutton.buttonMain2");
		Click("menubutton.hakenntannki2");
		// Slot 2's job is refused: JYO[27] stays 0 and suuji.enaji keeps its 5.
		Click("hakennitirann[1].hakennerabu");
		Assert.Equal(0, datakyara.JYO[27]);
		Assert.Equal(5, suuji.enaji);
		// Member 1 is refused job 7 but member 3 is accepted, then cancelled to free slot 1.
		Send(1, 7);
		Assert.Equal(0, datakyara.JYO[1]);
		Send(3, 7);
		Assert.Equal(1, datakyara.JYO[3]);
		Click("menubutton.hakenntyuusi1");
		Click("menubutton.YesButton");

		// Job 1 costs 10% of SY: 5 for SY 50.
		datakyara.SY[3] = 50;
		// 4 is one below the cost of 5, so the pick is refused and nothing is spent; at 5 it goes
		// through and leaves 0.
		suuji.enaji = 4;
		Click("menubutton.hakenntannki1");
		Click("hakennitirann[1].hakennerabu");
		Assert.Equal(0, datakyara.JYO[3]);
		Assert.Equal(4, suuji.enaji);
		suuji.enaji = 5;
		Click("hakennitirann[1].hakennerabu");
		Assert.Equal(1, datakyara.JYO[3]);
		Assert.Equal(0, suuji.enaji);
	}

	[Fact]
	public void ADispatchSurvivesARestart()
	{
		Start();
		Send(3, 1);
		// The game is closed for a while; its state is gone, the save is kept.
		PlayerPrefs.SetInt("starttimeH[1]", PlayerPrefs.GetInt("starttimeH[1]") - 1000);
		Array.Clear(time.nokorimoto);
		Array.Clear(time.starttime);
		Array.Clear(datakyara.JYO);
		Array.Clear(datakyara.HAKE);
		Array.Clear(menubutton.hakenn);
		int sikinn = suuji.sikinn;
		Program.Start();
		Frames(0.1f);
		// The tap passes the title into main, where the report and its 20 funds appear.
		Tap();
		Frames(0.5f);
		Assert.Equal("main", Engine.scene);
		Assert.True(Get<time>().houkoku.activeSelf);
		Assert.Equal("■ たんぽぽ摘み ■", Menu.hakennmesse[3].text);
		Assert.Equal(sikinn + 20, suuji.sikinn);
	}

	[Fact]
	public void TrainingGivesExpEachSecondAndLevelsUp()
	{
		// The saved 9 plus one exp a second (suuji.exp[1] is 1) gives 10 at once and 11 at the
		// next tick, which is level 1's need; that brings level 2 with EXP back to 0, and then 1 a
		// second later.
		PlayerPrefs.SetInt("kyaraExp3", 9);
		Start();
		suuji.sikinn = 1000;
		Click("menubutton.buttonMain4");
		Click("menubutton.kunnrennButton");
		Click("menubutton.kunnrennbutton1");
		Click("kyaraitirann[3].buttonkyara");
		Frames(0.1f);
		Assert.Equal(3, menubutton.kunnrenn[1]);
		Assert.Equal(2, datakyara.JYO[3]);
		Assert.Equal(1f, suuji.exp[1]);
		// The first second's exp comes at once: 10 of the 11 level 1 needs.
		Assert.Equal(10, datakyara.EXP[3]);
		Frames(1.5f);
		Assert.Equal(2, datakyara.LV[3]);
		Assert.Equal(2, PlayerPrefs.GetInt("kyaraLv3"));
		Assert.Equal("Lv 2", Menu.ksuteB[1].text);
		Frames(1f);
		Assert.Equal(1, datakyara.EXP[3]);
	}

	[Fact]
	public void ATrainingUpgradeCostsItsPriceRaisesTheRateAndIsGreyedWhenFundsAreShort()
	{
		Start();
		suuji.sikinn = 120;
		Click("menubutton.buttonMain4");
		// The price is 50 with 120 funds, so the button isn't greyed; buying leaves 70, and the
		// next price of 100 is above that, so the button greys and the click throws.
		Assert.Equal(" (価格50)", Menu.kupgure3[1].text);
		Assert.False(Menu.kupgurefuka[1].activeSelf);
		Click("menubutton.kunnrennButton");
		Assert.Equal(70, suuji.sikinn);
		Assert.Equal(1, PlayerPrefs.GetInt("kUpgurePP1"));
		Assert.Equal(" (価格100)", Menu.kupgure3[1].text);
		Assert.True(Menu.kupgurefuka[1].activeSelf);
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.kunnrennButton"));
		Assert.Equal(70, suuji.sikinn);

		// From level 11 the price is cubic: 3 * 11^3.
		menubutton.kUpgure[1] = 11;
		menubutton.kunnrenn[1] = 3;
		// The next frames derive kupgurekane and suuji.exp from the fields just set: 3993, and a
		// rate of 20 for slot 1.
		Frames(0.6f);
		Assert.Equal(3993, menubutton.kupgurekane[1]);
		Assert.Equal(20f, suuji.exp[1]);
	}
}
