/*
 * Checks the floating balloon's rewards and its interval, and the daily login bonus and visit
 * gifts, all from the home screen. Today marks the day's bonus as taken and sets loginPP. Float
 * forces the balloon out by shortening Barunn.timeleft and then checks that Barunn.barunn reads 1.
 * Rewards are read from the popup texts and from suuji's counters before and after a tap, and the
 * interval is read through Barunn.limi and the limiPP save.
 */
using UnityEngine;
using Xunit;

public class BonusTests : GameTest
{
	// The day's login bonus already taken, so home opens without its popup.
	static void Today(int login)
	{
		LoginTaken();
		PlayerPrefs.SetInt("loginPP", login);
	}

	static void Float()
	{
		// 0.05 seconds left, followed by 0.2 seconds of frames, brings the balloon out without
		// waiting its full interval.
		Barunn.timeleft = 0.05f;
		Frames(0.2f);
		Assert.Equal(1, Barunn.barunn);
	}

	[Fact]
	public void TheBalloonPaysSixTwoAndSixTimesTheLoginBonusAfterTheAd()
	{
		Today(1);
		ToHome();
		Float();
		Click("BarunnKo.barubo");
		Frames(0.1f);
		Assert.Equal("資金：370\nガチャチケ：7\nエナジー：110", Get<Barunn>().Txt[0].text);
		int funds = suuji.sikinn;
		// Taking erabu1 pays the 370 funds, after which erabu2 can't be pressed.
		Click("Barunn.erabu1");
		Assert.Equal(funds + 370, suuji.sikinn);
		Assert.Throws<System.InvalidOperationException>(() => Program.Click("Barunn.erabu2", null));
		Tap();
		Assert.Equal(0, Barunn.barunn);
		Assert.Equal(0, logowait.AllWait);
		// After a taken reward, limi is 180.
		Assert.Equal(180, Barunn.limi);
	}

	[Fact]
	public void TheIntervalStepsWithTheAnswerAndAFailedAdPaysNothing()
	{
		Today(1);
		PlayerPrefs.SetInt("limiPP", 420);
		ToHome();
		// A saved limiPP of 420 gives a limi of 300 at start.
		Assert.Equal(300, Barunn.limi);
		Float();
		// Left alone for 11.5 seconds the balloon goes away unanswered, and limiPP stays 420.
		Frames(11.5f);
		Assert.Equal(420, PlayerPrefs.GetInt("limiPP"));
		Assert.Equal(0, Barunn.barunn);
		Float();
		// The close button shows with the balloon's first flash.
		Frames(1f);
		Click("Barunn.batu");
		// Closing with batu raises limiPP from 420 to 600.
		Assert.Equal(600, PlayerPrefs.GetInt("limiPP"));
		Assert.Equal(0, Barunn.barunn);

		Float();
		int tickets = suuji.tike;
		// failNext makes the next ad fail: limiPP drops to 300, MenuObj[42] shows, and suuji.tike
		// is unchanged.
		AdfurikunMovieRewardUtility.failNext = true;
		Click("BarunnKo.barubo");
		Frames(0.1f);
		Assert.Equal(300, PlayerPrefs.GetInt("limiPP"));
		Assert.Equal(0, Barunn.barunn);
		Assert.True(Menu.MenuObj[42].activeSelf);
		Assert.False(Get<Barunn>().Obj[1].activeSelf);
		Click("menubutton.CMmisskuri");
		Assert.Equal(0, logowait.AllWait);
		Assert.Equal(tickets, suuji.tike);
	}

	[Fact]
	public void TheFirstStartOfADayGivesTheLoginBonusAndTheReservationGift()
	{
		// LoginTaken isn't called here, so the start shows day 1's bonus; the second tap gives the
		// reservation gift of 1000 funds.
		ToHome();
		Frames(0.6f);
		Assert.Equal(1, menubutton.login);
		Assert.Equal("ログイン1日目！", Menu.MenuTxt[13].text);
		Assert.Equal("名声：10\n資金：45\nガチャチケ：1\nエナジー：10", Menu.MenuTxt[14].text);
		Assert.EndsWith("曜限定バトル出現！", Menu.youbi.text);
		int funds = suuji.sikinn;
		Frames(0.6f);
		Tap();
		Assert.Equal(1, menubutton.nojya);
		Frames(0.6f);
		Tap();
		Assert.Equal(funds + 1000, suuji.sikinn);
		Assert.Equal(1, PlayerPrefs.GetInt("yoyakuPP0"));
		Frames(0.6f);
		Click("menubutton.ZennMessbutton");
		// A further second of frames gives no second bonus, so login and funds are unchanged.
		Frames(1f);
		Assert.Equal(1, menubutton.login);
		Assert.Equal(funds + 1000, suuji.sikinn);
	}

	[Fact]
	public void TheBonusGrowsWithItsLevelAndComesOnceADay()
	{
		PlayerPrefs.SetInt("yoyakuPP0", 1);
		PlayerPrefs.SetInt("nojyaPP", 5);
		PlayerPrefs.SetInt("BkuriaPP141", 1);
		PlayerPrefs.SetInt("rannku", 10);
		// nojyaPP 5, stage 141 cleared and rank 10 are saved before the first start.
		ToHome();
		Frames(0.6f);
		// Level 2, day 1: (30 + 600) * 1.5 funds.
		Assert.Equal("名声：110\n資金：945\nガチャチケ：41\nエナジー：110", Menu.MenuTxt[14].text);
		Frames(0.6f);
		Tap();
		Frames(1f);
		Assert.Equal(1, menubutton.login);
		Assert.Equal(0, logowait.AllWait);

		// The next start on another day adds day 2 at level 4 to the saved funds.
		int funds = suuji.sikinn;
		// day 0 makes the next start count as another day, and clearing stage 143 takes the bonus
		// level to 4.
		PlayerPrefs.SetInt("day", 0);
		PlayerPrefs.SetInt("BkuriaPP143", 1);
		// taitoruhe returns to the title, and the tap there restarts into main.
		Click("menubutton.taitoruhe");
		Frames(0.3f);
		Tap();
		Frames(0.5f);
		Assert.Equal("ログイン2日目！", Menu.MenuTxt[13].text);
		Assert.Equal(1, logowait.AllWait);
		Assert.Equal("ログインボーナスＬｖ4", Menu.MenuTxt[23].text);
		// ((30 + 9 * 1200) + 16 * 20) * 2 funds, ((1 + 9 * 75) + 16) * 1.5 tickets.
		Assert.Equal("名声：1970\n資金：22300\nガチャチケ：1038\nエナジー：1890", Menu.MenuTxt[14].text);
		Assert.Equal(funds + 22300, suuji.sikinn);
	}

	[Fact]
	public void TheThirdVisitDayDrawsStaff26()
	{
		// nojyaPP 2 makes this start the third visit day, whose gift is member 26 at level 1.
		PlayerPrefs.SetInt("nojyaPP", 2);
		PlayerPrefs.SetInt("yoyakuPP0", 1);
		ToHome();
		Frames(1.2f);
		Tap();
		Assert.Equal(3, menubutton.nojya);
		Assert.Equal("よく３日間待ったのじゃ！", Menu.MenuTxt[31].text);
		Frames(0.6f);
		Tap();
		Frames(3f);
		Assert.Equal(1, datakyara.LV[26]);
		Assert.Equal("のじゃおじ", Get<kyarasyousai>().nametext.text);
	}
}
