/*
 * Plays the tutorial story and the chapter list by taps and clicks from a fresh save. TyuutoNowPP
 * tracks tutorial progress: it reads 194 while the end button shows and 999 once that button is
 * clicked. Naming the company or skipping the tutorial decides the name shown at home.
 */
using UnityEngine;
using Xunit;

public class StoryTests : GameTest
{
	[Fact]
	public void TheTutorialNamesTheCompanyAndEndsAtHome()
	{
		Tap();
		Frames(0.5f);
		Assert.True(Menu.MenuObj[15].activeSelf);
		// Two taps reach the naming step on panel 16, with TyuutoNow at 1.
		Tap();
		Tap();
		Assert.True(Menu.MenuObj[16].activeSelf);
		Assert.Equal(1, menubutton.TyuutoNow);
		Click("menubutton.syanameK", "Koubou");
		Assert.False(Menu.MenuObj[16].activeSelf);
		Tap();
		Tap();
		Assert.Equal(194, PlayerPrefs.GetInt("TyuutoNowPP"));
		Assert.True(Get<StorySinario>().tyuuendB.activeSelf);

		Click("Story.tyuuend");
		Frames(0.2f);
		Assert.Equal(999, PlayerPrefs.GetInt("TyuutoNowPP"));
		Assert.Equal("Koubou", PlayerPrefs.GetString("syanamePP"));
		Assert.Equal("Koubou", Menu.MenuTxt[8].text);
		Assert.False(Menu.MenuObj[15].activeSelf);
		Assert.False(Get<StorySinario>().tyuuendB.activeSelf);
		Assert.Equal(0, menubutton.menuiti);
	}

	[Fact]
	public void TheSkipFromTheNameStepLandsOnTheEndButton()
	{
		Tap();
		Frames(0.5f);
		Tap();
		Tap();
		// Skipping from the naming step leaves the default company name.
		Click("menubutton.StorySkip");
		Click("menubutton.YesButton");
		Frames(0.2f);
		Assert.False(Menu.MenuObj[15].activeSelf);
		Assert.Equal(194, PlayerPrefs.GetInt("TyuutoNowPP"));
		Assert.True(Get<StorySinario>().tyuuendB.activeSelf);

		Click("Story.tyuuend");
		Frames(0.2f);
		Assert.Equal(999, PlayerPrefs.GetInt("TyuutoNowPP"));
		Assert.Equal("モンスターカンパニー", Menu.MenuTxt[8].text);
	}

	[Fact]
	public void AChapterOpensEverySixStaffAndIsMarkedSeenAtItsEnd()
	{
		ToHome();
		// With eleven owned members, chapter 1 stays locked and its start button cannot be
		// clicked; the twelfth member unlocks it.
		for (int i = 1; i <= 11; i++) datakyara.LV[i] = 1;
		Click("menubutton.sutoitirann");
		Assert.False(Menu.sutoObj[1].activeSelf);
		Assert.Throws<System.InvalidOperationException>(() => Program.Click("Story[2].StoryStart", null));
		datakyara.LV[12] = 1;
		Click("menubutton.sutoitirann");
		Assert.True(Menu.sutoObj[1].activeSelf);
		Assert.False(Menu.sutoObj[2].activeSelf);
		Assert.True(Menu.SutoObj[1].activeSelf);

		Click("Story[2].StoryStart");
		Frames(0.7f);
		Assert.Equal("第1話　はじめての派遣", Get<StorySinario>().serifu.text);
		// SutoNewPP1 turns to 1 only on the third tap, when the story closes and panel 14 shows.
		Tap();
		Tap();
		Assert.Equal(0, PlayerPrefs.GetInt("SutoNewPP1"));
		Tap();
		Assert.Equal(1, PlayerPrefs.GetInt("SutoNewPP1"));
		Assert.False(Menu.MenuObj[15].activeSelf);
		Assert.True(Menu.MenuObj[14].activeSelf);
		Assert.False(Menu.SutoObj[1].activeSelf);
	}
}
