/*
 * Checks datakyara.Expkeisann's multi-level gains and its caps, and that the first tap on the
 * title scene shows a tip and then opens main.
 */
using UnityEngine;
using Xunit;

public class CoreTests : GameTest
{
	[Fact]
	public void OneGainCrossesSeveralLevelsAndStopsAtTheCaps()
	{
		datakyara.DataBase();
		datakyara.LV[1] = 1;
		datakyara.EXP[1] = 0;
		// 100000 exp from level 1 crosses more than one level in one call, and Lvmae keeps the
		// level from before it.
		datakyara.Expkeisann(1, 100000);
		Assert.True(datakyara.LV[1] > 2);
		Assert.Equal(1, datakyara.Lvmae);
		Assert.Equal(datakyara.LV[1], PlayerPrefs.GetInt("kyaraLv1"));

		datakyara.LV[1] = 98;
		// From 98 a huge gain stops at 99 with EXP 0, and later gains at 99 leave EXP at 0.
		datakyara.Expkeisann(1, 100000000);
		Assert.Equal(99, datakyara.LV[1]);
		Assert.Equal(0, datakyara.EXP[1]);
		datakyara.Expkeisann(1, 5);
		Assert.Equal(0, datakyara.EXP[1]);
	}

	[Fact]
	public void TheTitleTapShowsATipAndOpensMain()
	{
		Assert.Equal("op", Engine.scene);
		Tap();
		Assert.NotEqual("", Get<op>().Txt[0].text);
		Frames(0.5f);
		Assert.Equal("main", Engine.scene);
		Assert.Equal("モンスターカンパニー", Menu.MenuTxt[8].text);
	}
}
