/*
 * Checks the notice queue, the key file and help lists, and the play-time counter from a home
 * screen that no popup holds locked. Tests stage state by writing the game's static fields, then
 * read menu text, counts of live objects and PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OtherTests : GameTest
{
	// Today's login bonus and the reservation gift already taken, so no popup holds the lock.
	static void ToQuietHome()
	{
		LoginTaken();
		PlayerPrefs.SetInt("yoyakuPP0", 1);
		ToHome();
	}

	[Fact]
	public void ANoticeQueuedWhileOneIsOpenShowsOnceItIsClosed()
	{
		ToQuietHome();
		// Rank 9 with 2800 meisei rises to rank 10 within half a second, and the opened notice
		// quotes key text 0.
		suuji.rannku = 9;
		suuji.meisei = 2800;
		Frames(0.5f);
		Assert.Equal(10, suuji.rannku);
		Click("suuji.button");
		Frames(0.2f);
		Assert.True(Menu.MenuObj[1].activeSelf);
		Assert.Contains(datatext.key[0], Menu.MenuTxt[3].text);

		// The twelfth staff member's notice, queued as the gacha queues it.
		for (int i = 1; i <= 12; i++) datakyara.LV[i] = 1;
		// kyarasousuu recounts the twelve members; ZennMesseOpne 102 then queues their notice.
		datakyara.kyarasousuu();
		menubutton.ZennMesseOpne = 102;
		// While the rank notice is still on screen, the queued notice waits. Once the panel has
		// closed, the next click shows the chapter-1 notice, and a third click closes it and
		// clears kikanntome.
		Click("menubutton.ZennMessbutton");
		Frames(0.2f);
		Assert.Contains(datatext.key[0], Menu.MenuTxt[3].text);
		Frames(0.3f);
		Click("menubutton.ZennMessbutton");
		Frames(0.2f);
		Assert.True(Menu.MenuObj[1].activeSelf);
		Assert.Contains("第1話", Menu.MenuTxt[3].text);
		Frames(0.5f);
		Click("menubutton.ZennMessbutton");
		Frames(0.2f);
		Assert.False(Menu.MenuObj[1].activeSelf);
		Assert.Equal(0, menubutton.kikanntome);
	}

	[Fact]
	public void KeyFilesAndHelpFollowTheRankAndKeepTheirNewMarks()
	{
		ToQuietHome();
		Click("menubutton.buttonMain6");
		Click("menubutton.helpitirann");
		// At the starting rank the help list holds 34 files, each with a new mark. Reading file 3,
		// which shows help text 2, removes its mark and saves HeruNewPP2.
		Assert.Equal(34, Engine.Live<Fileitirann>().Count());
		Assert.Equal(34, Engine.Live<OnDisableYO>().Count());
		Click("Fileitirann[3].osi");
		Assert.Equal(datatext.help[2], Menu.MenuTxt[29].text);
		Click("menubutton.helpkobetuend");
		Assert.Equal(33, Engine.Live<OnDisableYO>().Count());
		Assert.Equal(1, PlayerPrefs.GetInt("HeruNewPP2"));
		Click("menubutton.helpitirannend");
		Assert.Empty(Engine.Live<Fileitirann>());
		Assert.Empty(Engine.Live<OnDisableYO>());

		// Rank 15 raises the help list to 40 entries, and rank 29 shows two key files.
		suuji.rannku = 15;
		Click("menubutton.helpitirann");
		Assert.Equal(40, Engine.Live<Fileitirann>().Count());
		Click("menubutton.helpitirannend");

		suuji.rannku = 29;
		Click("menubutton.keyitirann");
		Assert.Equal(2, Engine.Live<Fileitirann>().Count());
		Click("Fileitirann[2].osi");
		Assert.Equal(datatext.key[1], Menu.MenuTxt[27].text);
		Click("menubutton.keykobetuend");
		// After key file 2 is read, only one new mark remains.
		Assert.Single(Engine.Live<OnDisableYO>());
		Assert.Equal(1, PlayerPrefs.GetInt("KeyNewPP1"));
		Click("menubutton.keyitirannend");
		Assert.Empty(Engine.Live<Fileitirann>());
	}

	[Fact]
	public void PlayTimeCountsSecondsAndShowsHoursAndMinutes()
	{
		ToQuietHome();
		int before = suuji.PlayTime;
		// Three seconds of frames add three to PlayTime, and the new value is saved under
		// PlayTimePP.
		Frames(3f);
		Assert.Equal(before + 3, suuji.PlayTime);
		Assert.Equal(suuji.PlayTime, PlayerPrefs.GetInt("PlayTimePP"));
		// 3725 seconds is 1 hour, 2 minutes and 5 seconds, shown as 1時間02分 with the seconds
		// dropped.
		suuji.PlayTime = 3725;
		Click("menubutton.buttonMain6");
		Assert.Equal("PlayTime:\n1時間02分", Menu.MenuTxt[19].text);
	}
}
