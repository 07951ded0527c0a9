/*
 * Drives battles end to end through the menu buttons. The constructor leaves the game on the home
 * screen with no login notice and suuji.enaji at 1000. Stage sets up a team and opens a stage's
 * pre-battle check, Fight presses the start button, and End taps through the result. Tests then
 * read battle's static state, the result texts and the PlayerPrefs save to check costs, exp,
 * clears, unlocks and refusals. A refused start or a hidden button shows up as Click throwing
 * InvalidOperationException. Static fields are often set directly between the helper calls, so the
 * calls must go in the order Stage, Fight, End.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests : GameTest
{
	public BattleTests()
	{
		// Today's login bonus and the reservation gift already taken, so no notice takes the taps.
		LoginTaken();
		PlayerPrefs.SetInt("yoyakuPP0", 1);
		ToHome();
		// Every test starts from 1000, so costs are checked as differences from it, e.g. 1000
		// minus datakyara.SY[id] after one fight.
		suuji.enaji = 1000;
	}

	// Owns the members at level lv, makes them team 1 and opens the pre-battle check of entry n
	// of the list (area 1 unless another list is given).
	static void Stage(int n, int lv, int[] team, string list = "batobuttonTuujyou")
	{
		// All three slots menubutton.bato[1..3] are always written, and slots past the team's
		// length get 0, so a shorter team also clears members left by an earlier Stage call;
		// levels are set only for ids above 0.
		for (int i = 0; i < 3; i++)
		{
			int id = i < team.Length ? team[i] : 0;
			if (id > 0)
			{
				datakyara.LV[id] = lv;
				datakyara.LvSet(id);
			}
			menubutton.bato[i + 1] = id;
		}
		Click("menubutton.buttonMain3");
		Click("menubutton." + list, "0");
		// n counts list entries from 1 in every call here.
		Click("batoitirann[" + n + "].erabu");
		// The short wait lets the pre-battle check open before the caller clicks or asserts on it.
		Frames(0.1f);
	}

	static void Fight()
	{
		Click("menubutton.batokaisi");
		Frames(0.1f);
	}

	// The tap that ends the battle; a drop is shown through the gacha result and closed first.
	static void End()
	{
		// The first tap ends the battle, and the 1.5 seconds cover a drop appearing before BatoNow
		// is read.
		Tap();
		Frames(1.5f);
		// BatoNow reads 14 while a drop's result screen is up; the back button and one more tap
		// are needed before BatoNow returns to 0.
		if (battle.BatoNow == 14)
		{
			Click("menubutton.buttonkyaraModoru");
			Tap();
		}
		Frames(0.2f);
	}

	static string Exp()
	{
		// Only the first line of exptext is returned, e.g. "EXP：230", so the result's other lines
		// don't affect comparisons.
		return Get<battle>().exptext.text.Split('\n')[0];
	}

	[Fact]
	public void AMemberFromTheGachaWinsStageOneAndRecruitsTheDrop()
	{
		Click("menubutton.buttonMain5");
		Click("menubutton.gatyaNbutton", "0");
		Click("menubutton.buttonGatya1");
		Tap();
		Frames(0.5f);
		// sentakuID holds whichever member was drawn, so the rest of the test works for any draw.
		int id = kyaraitirann.sentakuID;
		Click("menubutton.buttonkyaraModoru");
		// Strong enough for stage 1 whatever the draw.
		datakyara.LV[id] = 40;
		datakyara.LvSet(id);
		Click("menubutton.buttonMain3");
		Click("menubutton.batobutton1");
		Click("kyaraitirann[" + id + "].buttonkyara");
		Frames(0.1f);
		Click("menubutton.batobuttonTuujyou", "0");
		Click("batoitirann[1].erabu");
		Frames(0.1f);
		Fight();
		// One fight costs datakyara.SY[id] of suuji.enaji.
		Assert.Equal(1000 - datakyara.SY[id], suuji.enaji);
		Assert.Equal("勝利！", Get<battle>().syouhaitext.text);
		Assert.Equal(1, PlayerPrefs.GetInt("BkuriaPP1"));
		// A stage 1 win gives 23 exp, both in memory and in the kyaraExp save.
		Assert.Equal(23, datakyara.EXP[id]);
		Assert.Equal(23, PlayerPrefs.GetInt("kyaraExp" + id));
		// The drop is member 1; its level is kept before the tap so the save can be checked to be
		// one higher afterwards.
		int drop = datakyara.LV[1];
		Tap();
		Frames(1.5f);
		Assert.Equal(drop + 1, PlayerPrefs.GetInt("kyaraLv1"));
		Assert.Equal(datakyara.NAME[1], Get<kyarasyousai>().nametext.text);
		Click("menubutton.buttonkyaraModoru");
		Tap();
		Frames(0.2f);
		Assert.Equal(0, battle.BatoNow);
		Assert.False(Get<battle>().syouhaitext.gameObject.activeInHierarchy);
		Assert.True(Menu.KouseiBato[0].activeSelf);
		// Clearing stage 1 brings stage 2 (databatoru.Bname[2]) into the live list.
		Assert.Contains(Engine.Live<batoitirann>(), b => b.bd[0].text == databatoru.Bname[2]);
	}

	[Fact]
	public void ALossSpendsEnergyButChangesNoClear()
	{
		// Member 3 at level 1 loses stage 1: Bsyouhai is 0, suuji.enaji goes from 1000 to 999, and
		// no exp is given.
		Stage(1, 1, new[] { 3 });
		Fight();
		Assert.Equal(0, battle.Bsyouhai);
		Assert.Equal(999, suuji.enaji);
		Assert.Equal("EXP：0", Exp());
		End();
		Assert.Equal(0, battle.BatoNow);
		Assert.Equal(0, databatoru.Bkuria[1]);
		Assert.Equal(0, PlayerPrefs.GetInt("BkuriaPP1"));
		Assert.Equal(0, datakyara.EXP[3]);
	}

	[Fact]
	public void TheBoostCostsTenfoldEnergyOrAnAdAndRaisesTheDamage()
	{
		// Staff 2 at level 11: 20 damage against 23 loses unboosted, 26 boosted wins; it uses 6.
		Stage(1, 11, new[] { 2 });
		// The boost uses 6 * 10 = 60, so at 59 Yes throws and No has to close the dialog.
		suuji.enaji = 59;
		Click("menubutton.enabu");
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.YesButton"));
		Click("menubutton.NoButton");
		suuji.enaji = 60;
		Click("menubutton.enabu");
		Click("menubutton.YesButton");
		Frames(0.1f);
		// 60 - 60 leaves 0, and the boosted 26 beats 23, so Bsyouhai is 1.
		Assert.Equal(0, suuji.enaji);
		Assert.Equal(26, battle.SouDameMikata);
		Assert.Equal(1, battle.Bsyouhai);
		End();
		Assert.Equal(1f, battle.ena10);
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.YesButton"));

		Stage(1, 11, new[] { 2 });
		// With suuji.enaji at 0 the plain start is refused, but the ad path (YesButtonCM then
		// YesButtonCM2) still boosts and spends nothing.
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.batokaisi"));
		Click("menubutton.enabu");
		Click("menubutton.YesButtonCM");
		Click("menubutton.YesButtonCM2");
		Frames(0.1f);
		Assert.Equal(0, suuji.enaji);
		Assert.Equal(26, battle.SouDameMikata);
		End();
	}

	[Fact]
	public void TheTenfoldExpIsUsedOnceByAWinThenOnceMoreByAnAd()
	{
		suuji.rannku = 15;
		Stage(1, 40, new[] { 2 });
		Fight();
		End();
		// After the first win only expbu is offered, and expbu2 throws.
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.expbu2"));
		Click("menubutton.expbu");
		Click("menubutton.YesButton");
		// ExpNowPP 1 marks the tenfold exp as waiting; the next fight uses it (23 * 10 = 230) and
		// sets it back to 0.
		Assert.Equal(1, PlayerPrefs.GetInt("ExpNowPP"));
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.expbu"));
		Click("menubutton.batokaisi");
		Frames(0.1f);
		Assert.Equal("EXP：230", Exp());
		Assert.Equal(0, PlayerPrefs.GetInt("ExpNowPP"));
		End();
		Fight();
		// Without it the same stage gives the plain 23.
		Assert.Equal("EXP：23", Exp());
		End();

		// The second use goes through expbu2 and an ad (CMExp), which raises ExpUsePP to 2; after
		// that both buttons throw.
		Click("menubutton.expbu2");
		Click("menubutton.YesButton");
		Click("menubutton.CMExp");
		Assert.Equal(2, PlayerPrefs.GetInt("ExpUsePP"));
		Fight();
		Assert.Equal("EXP：230", Exp());
		End();
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.expbu2"));
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.expbu"));
	}

	[Fact]
	public void StageFiveOpensAnAreaAndStageTenRaisesTheGradeOnce()
	{
		// Stages 1 to 4 are marked cleared so entry 5 is open, and three members at level 60 win
		// it.
		for (int i = 1; i <= 4; i++) databatoru.Bkuria[i] = 1;
		Stage(5, 60, new[] { 1, 2, 3 });
		Fight();
		End();
		Frames(0.2f);
		Assert.True(Menu.MenuObj[1].activeSelf);
		Assert.Equal("『ノンビリ街』と\nバトル出来るようになりました！", Menu.MenuTxt[3].text);
		Frames(0.5f);
		Click("menubutton.ZennMessbutton");
		Click("menubutton.buttonMain3");
		// After the message is closed and the battle menu reopened, BattleMap's obj[0] is active.
		Assert.True(Get<BattleMap>().obj[0].activeSelf);

		for (int i = 6; i <= 9; i++) databatoru.Bkuria[i] = 1;
		Stage(10, 60, new[] { 1, 2, 3 });
		Fight();
		End();
		Frames(0.2f);
		Assert.Equal(1, PlayerPrefs.GetInt("GuredoPP"));
		Assert.StartsWith("会社のグレードが1にアップ！", Menu.MenuTxt[3].text);
		Assert.True(Menu.KouseiBato[6].activeSelf);
		Frames(0.5f);
		Click("menubutton.ZennMessbutton");
		// Clearing stage 10 again takes Bkuria[10] to 2, but Guredo stays 1: the grade rises only
		// on the first clear.
		Stage(10, 60, new[] { 1, 2, 3 });
		Fight();
		End();
		Assert.Equal(2, databatoru.Bkuria[10]);
		Assert.Equal(1, menubutton.Guredo);
	}

	[Fact]
	public void StartingIsRefusedForEnergyAnEmptyTeamADispatchOrTheWrongRarity()
	{
		// With an empty team, start and boost both throw and batoNosousa[3] shows.
		Stage(1, 1, new int[0]);
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.batokaisi"));
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.enabu"));
		Assert.True(Menu.batoNosousa[3].activeSelf);

		// datakyara.JYO[1] = 1 refuses the start with batoNosousa[1]; it is put back to 0 so the
		// later steps aren't refused for it.
		datakyara.JYO[1] = 1;
		Stage(1, 1, new[] { 1 });
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.batokaisi"));
		Assert.True(Menu.batoNosousa[1].activeSelf);
		datakyara.JYO[1] = 0;

		// suuji.enaji 0 refuses with batoNosousa[2], and 1000 is restored afterwards.
		suuji.enaji = 0;
		Stage(1, 1, new[] { 1 });
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.batokaisi"));
		Assert.True(Menu.batoNosousa[2].activeSelf);
		suuji.enaji = 1000;

		// The first rarity-limited stage takes only staff 1 to 6.
		databatoru.Bkuria[161] = 1;
		Stage(1, 1, new[] { 7 }, "batobuttonTuujyouR");
		Assert.Equal(101, battle.BatoId);
		Assert.Throws<InvalidOperationException>(() => Click("menubutton.batokaisi"));
		Assert.True(Menu.batoNosousa[5].activeSelf);
		// The refusal leaves BatoNow at 0 and spends none of the 1000.
		Assert.Equal(0, battle.BatoNow);
		Assert.Equal(1000, suuji.enaji);
		Stage(1, 1, new[] { 1 }, "batobuttonTuujyouR");
		// Member 1 is accepted, so batoNosousa[0] stays inactive.
		Assert.False(Menu.batoNosousa[0].activeSelf);
	}
}
