/*
 * Covers in-app purchases, restore and data delete through the shop's Obj array and the KAKINN
 * flags, which mirror KAKINNPP entries in PlayerPrefs. The first test reaches the shop by skipping
 * and ending the tutorial. The others grant items by calling shop0 to shop4 directly, then check
 * which objects show and what survives a restart.
 */
using System;
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	[Fact]
	public void AnUnpaidPurchaseShowsTheMissNoticeAndUnlocksNothing()
	{
		LoginTaken();
		Tap();
		Frames(0.5f);
		shop store = Get<shop>();
		// Before the tutorial ends, the shop button does nothing and purchase buttons cannot be
		// clicked. Skipping and ending the story unlocks the shop.
		Click("shop.shopbutton");
		Assert.False(store.Obj[0].activeSelf);
		Assert.Throws<InvalidOperationException>(() => Program.Click("IAPButton[1].Purchase", null));
		Click("menubutton.StorySkip");
		Click("menubutton.YesButton");
		Frames(0.2f);
		Click("Story.tyuuend");
		Frames(0.2f);

		Click("shop.shopbutton");
		Assert.True(store.Obj[0].activeSelf);
		Assert.False(store.Obj[4].activeSelf || store.Obj[6].activeSelf || store.Obj[8].activeSelf || store.Obj[17].activeSelf);
		Assert.False(store.Obj[14].activeSelf);
		// An unpaid purchase shows notice Obj[11] and holds the wait lock. While the notice shows,
		// shop1 and open cannot be clicked, and no KAKINN flag or KAKINNPP entry is written.
		Click("IAPButton[2].Purchase");
		Assert.True(store.Obj[11].activeSelf);
		Assert.Equal(1, logowait.AllWait);
		Assert.Throws<InvalidOperationException>(() => Program.Click("shop.shop1", null));
		Assert.Throws<InvalidOperationException>(() => Program.Click("shop.open", "3"));
		Assert.Equal(new int[5], shop.KAKINN);
		Assert.Equal(-1, PlayerPrefs.GetInt("KAKINNPP1", -1));
		Assert.Equal(-1, PlayerPrefs.GetInt("KAKINNPP3", -1));
		// misskuri closes the notice and releases the lock.
		Click("shop.misskuri");
		Assert.False(store.Obj[11].activeSelf);
		Assert.Equal(0, logowait.AllWait);
		Click("shop.endbutton");
		Assert.False(store.Obj[0].activeSelf);
	}

	[Fact]
	public void PaidItemsShowAndRestoreRunsOnlyOnIPhoneAndMac()
	{
		LoginTaken();
		ToHome();
		shop store = Get<shop>();
		// Granting item 3 saves KAKINNPP3 and shows Obj[8]. shop1 shows Obj[9] until shop0 hides
		// it, leaving items 0 to 3 flagged.
		store.shop3();
		Assert.Equal(1, PlayerPrefs.GetInt("KAKINNPP3"));
		Assert.True(store.Obj[8].activeSelf);
		Assert.False(store.Obj[10].activeSelf);
		store.shop1();
		Assert.True(store.Obj[9].activeSelf);
		store.shop0();
		Assert.Equal(new[] { 1, 1, 1, 1, 0 }, shop.KAKINN);
		Assert.True(store.Obj[2].activeSelf && store.Obj[6].activeSelf);
		Assert.False(store.Obj[9].activeSelf);

		Click("shop.shopbutton");
		// On the default platform, restore only prints a message; on iPhone and Mac it restores
		// items 0 and 3 and resets RisuButton to 0.
		string android = Output(() => Click("RestoreButton.RestoreButtonClicked"));
		Assert.Contains("iPhoneじゃない", android);
		Assert.DoesNotContain("restore", android);
		foreach (RuntimePlatform platform in new[] { RuntimePlatform.IPhonePlayer, RuntimePlatform.OSXPlayer })
		{
			Application.platform = platform;
			string restored = Output(() => Click("RestoreButton.RestoreButtonClicked"));
			Assert.Contains("restore for item0", restored);
			Assert.Contains("restore for item3", restored);
			Assert.Equal(0, shop.RisuButton);
		}
		// Obj[14] shows only when the shop opens on iPhone.
		Application.platform = RuntimePlatform.IPhonePlayer;
		Click("shop.shopbutton");
		Assert.True(store.Obj[14].activeSelf);
	}

	[Fact]
	public void DataDeleteWipesTheSaveButKeepsPurchases()
	{
		LoginTaken();
		ToHome();
		Get<shop>().shop2();
		Get<shop>().shop4();
		Click("menubutton.syanameB", "0");
		Click("menubutton.syanameK", "ねこ商会");
		// Answering No keeps the main scene and the saved company name.
		Click("menubutton.buttonDataSakujyo");
		Click("menubutton.NoButton");
		Frames(0.3f);
		Assert.Equal("main", Engine.scene);
		Assert.Equal("ねこ商会", PlayerPrefs.GetString("syanamePP"));

		// Yes returns to the title and wipes the save: TyuutoNowPP becomes 0, sikinn 20, and the
		// name and login entries are removed. KAKINNPP2 and KAKINNPP4 survive and are loaded again
		// after the tap.
		Click("menubutton.buttonDataSakujyo");
		Click("menubutton.YesButton");
		Frames(0.3f);
		Assert.Equal("op", Engine.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("KAKINNPP2"));
		Assert.Equal(1, PlayerPrefs.GetInt("KAKINNPP4"));
		Assert.Equal(-1, PlayerPrefs.GetInt("KAKINNPP1", -1));
		Assert.Equal("", PlayerPrefs.GetString("syanamePP", ""));
		Assert.Equal(0, PlayerPrefs.GetInt("TyuutoNowPP"));
		Assert.Equal(20, PlayerPrefs.GetInt("sikinn"));
		Assert.Equal(-1, PlayerPrefs.GetInt("loginPP", -1));
		Tap();
		Frames(0.5f);
		Assert.Equal(0, menubutton.TyuutoNow);
		Assert.Equal(1, shop.KAKINN[2]);
	}
}
