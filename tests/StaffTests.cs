/*
 * Checks the staff list, its detail panel, the collection count and the sort order from a save
 * with four owned members. souto.jyunn holds each member's place in the list, 0 for members not
 * owned. Order reads these places back lowest first, so each test can compare a sort kind against
 * the expected sequence. Sort settings are saved to PlayerPrefs and must be restored after a
 * restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StaffTests : GameTest
{
	// Owned: 2 (fire, LV 4), 5 (wood, LV 1), 9 (water, LV 2), 13 (fire, LV 3, with a skill). Their
	// orders: LV 5 9 13 2, SE 5 9 2 13, KI 2 13 5 9, SY 5 2 9 13. No login popup; the staff list opens.
	static void Start()
	{
		LoginTaken();
		PlayerPrefs.SetInt("yoyakuPP0", 1);
		PlayerPrefs.SetInt("kyaraLv2", 4);
		PlayerPrefs.SetInt("kyaraLv5", 1);
		PlayerPrefs.SetInt("kyaraLv9", 2);
		PlayerPrefs.SetInt("kyaraLv13", 3);
		ToHome();
		Click("menubutton.buttonMain4");
		Click("menubutton.buttonsyainnitirann");
	}

	// The owned members from the bottom of the list to the top.
	static int[] Order()
	{
		// Members 1 to 48 are scanned. Example: with jyunn[2]=1, jyunn[5]=2, jyunn[9]=3 and
		// jyunn[13]=4, the result is 2, 5, 9, 13.
		return Enumerable.Range(1, 48).Where(i => souto.jyunn[i] > 0).OrderBy(i => souto.jyunn[i]).ToArray();
	}

	[Fact]
	public void TheListIsPlacedInOrderAndOpensDetailsByTapOrLongPressAndTheCollectionCounts()
	{
		Start();
		Assert.Equal("社員一覧", Menu.baatext.text);
		Assert.Equal("レア", Menu.MenuTxt[0].text);
		Assert.Equal(new[] { 2, 5, 9, 13 }, Order());
		// Member 13, fourth in the list, and member 2, first, have different x and different
		// multiples of 96 added to -2380.
		Assert.Equal(new Vector3(-212, 3 * 96 - 2380, 0), Get<kyaraitirann>(13).transform.localPosition);
		Assert.Equal(new Vector3(208, 96 - 2380, 0), Get<kyaraitirann>(2).transform.localPosition);

		Click("kyaraitirann[13].buttonkyara");
		kyarasyousai details = Get<kyarasyousai>();
		Assert.Equal(datakyara.NAME[13], details.nametext.text);
		Assert.Equal("No.13", details.Notext.text);
		// The stat text is the level, 3, followed by SE, KI and SY. At that level member 13 needs
		// 19 exp and has a skill.
		Assert.Equal("3\n" + datakyara.SE[13] + "\n" + datakyara.KI[13] + "\n" + datakyara.SY[13], details.sutetext.text);
		Assert.Equal("Exp:0/19", details.suteExptext.text);
		Assert.Equal("Skill:狂戦士", details.skil.text);
		Assert.True(details.zokusei[0].activeSelf);
		Assert.Same(details.reae[3], details.reaesitei.GetComponent<UnityEngine.UI.Image>().sprite);
		Click("menubutton.buttonkyaraModoru");
		Assert.True(Menu.KouseiK1.activeSelf);

		// Holding member 5 for 0.6 seconds opens the same panel, and the element icon switches
		// from index 0 to index 2.
		Click("UGuiLongPress[5].PushDown");
		Frames(0.6f);
		Click("UGuiLongPress[5].PushUp");
		Assert.Equal(datakyara.NAME[5], details.nametext.text);
		Assert.True(details.zokusei[2].activeSelf);
		Assert.False(details.zokusei[0].activeSelf);

		Click("menubutton.buttonkyaraModoru");
		Click("menubutton.buttonZukann");
		Assert.Equal("社員数：4", Menu.MenuTxt[16].text);
		Assert.Equal("(コンプ率11%)", Menu.MenuTxt[17].text);
	}

	[Fact]
	public void EachSortKindAndTheElementGroupingOrderTheListAndAreKept()
	{
		Start();
		// Each press of buttonSouto moves to the next kind and wraps from 消費 back to レア. jyunn[1]
		// stays 0 because member 1 is not owned.
		int[][] orders = { new[] { 5, 9, 13, 2 }, new[] { 5, 9, 2, 13 }, new[] { 2, 13, 5, 9 }, new[] { 5, 2, 9, 13 }, new[] { 2, 5, 9, 13 } };
		string[] names = { "ＬＶ", "戦闘", "器用", "消費", "レア" };
		for (int i = 0; i < orders.Length; i++)
		{
			Click("menubutton.buttonSouto");
			Assert.Equal(names[i], Menu.MenuTxt[0].text);
			Assert.Equal(orders[i], Order());
			Assert.Equal(0, souto.jyunn[1]);
		}
		// Three more presses return to 器用 before grouping by element, which saves syuruiPP 4 and
		// soutoZokuseiPP 1.
		Click("menubutton.buttonSouto");
		Click("menubutton.buttonSouto");
		Click("menubutton.buttonSouto");
		// By element (wood, water, fire), each group in the KI order.
		Click("menubutton.buttonSoutoZokusei");
		Assert.Equal(new[] { 5, 9, 2, 13 }, Order());
		Assert.Equal(4, PlayerPrefs.GetInt("syuruiPP"));
		Assert.Equal(1, PlayerPrefs.GetInt("soutoZokuseiPP"));

		// The static fields are overwritten before restarting, so the 器用 label and grouped order
		// afterwards show they were loaded from PlayerPrefs.
		souto.syurui = 1;
		souto.soutoZokusei = 0;
		Program.Start();
		Frames(0.1f);
		Tap();
		Frames(0.5f);
		Click("menubutton.buttonMain4");
		Click("menubutton.buttonsyainnitirann");
		Assert.Equal("器用", Menu.MenuTxt[0].text);
		Assert.Equal(new[] { 5, 9, 2, 13 }, Order());
	}
}
