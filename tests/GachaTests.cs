/*
 * Exercises the gacha screen, which the constructor opens after skipping the login notices. Draw
 * buys one pull and taps through the envelope; kyaraitirann.sentakuID then holds the member given,
 * and kyarasyousai shows it. The tests check ticket costs, the band of member ids each gacha draws
 * from, the level saved for a new member, the level gained on a duplicate, and the hold-to-repeat
 * button on the result screen. Dest objects are live only while an envelope is showing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GachaTests : GameTest
{
	public GachaTests()
	{
		// Today's login bonus and the reservation gift already taken, so no notice takes the taps.
		LoginTaken();
		PlayerPrefs.SetInt("yoyakuPP0", 1);
		ToHome();
		Click("menubutton.buttonMain5");
	}

	static void Draw()
	{
		Click("menubutton.buttonGatya1");
		Tap();
		Frames(0.5f);
	}

	[Fact]
	public void ATicketOpensAnEnvelopeOnANewMemberAndTheRepeatDrawsOnDuplicates()
	{
		Click("menubutton.gatyaNbutton", "0");
		Click("menubutton.buttonGatya1");
		// One ticket is spent, leaving 2, and a Dest with id 1 stays live until the tap opens it.
		Assert.Equal(2, suuji.tike);
		Assert.Contains(Engine.Live<Dest>(), d => d.id == 1);
		Tap();
		Frames(0.5f);
		int id = kyaraitirann.sentakuID;
		Assert.Equal(1, PlayerPrefs.GetInt("kyaraLv" + id));
		Assert.Equal(datakyara.NAME[id], Get<kyarasyousai>().nametext.text);
		Assert.Empty(Engine.Live<Dest>());
		Click("menubutton.buttonkyaraModoru");

		// Everything the normal gacha gives is owned and trial 181 is won: the result screen's
		// repeat draws while it is held and stops when it is let go.
		for (int i = 1; i <= 18; i++) datakyara.LV[i] = 1;
		suuji.tike = 10;
		databatoru.Bkuria[181] = 1;
		Click("menubutton.buttonGatyaModoru");
		Click("menubutton.buttonMain5");
		Click("menubutton.gatyaNbutton", "0");
		// Before any draw the repeat button can't be pressed.
		Assert.Throws<System.InvalidOperationException>(() => Program.Click("osikko.PushDown", null));
		Draw();
		Click("osikko.PushDown");
		Frames(0.3f);
		Click("osikko.PushUp");
		int left = suuji.tike;
		// Draw plus at least one repeat while held leave at most 8 tickets.
		Assert.InRange(left, 0, 8);
		Frames(0.6f);
		Assert.Equal(left, suuji.tike);
		// Every draw is a duplicate adding one level, so the 18 starting levels plus the 10 - left
		// tickets spent give the sum; 0.6 seconds after release nothing more is spent.
		Assert.Equal(18 + 10 - left, Enumerable.Range(1, 18).Sum(i => datakyara.LV[i]));
	}

	[Fact]
	public void EachGachaCostsItsTicketsDrawsItsBandAndIsRefusedBelowTheCost()
	{
		string[] kinds = { "gatyaNbutton", "gatyaRbutton", "gatyaSRbutton", "gatyaSSRbutton" };
		int[] cost = { 1, 20, 700, 8000 };
		// Each gacha's band runs from lowest to lowest + 17, e.g. N costs 1 and gives 1 to 18, and
		// SSR costs 8000 and gives 31 to 48.
		int[] lowest = { 1, 7, 19, 31 };
		for (int k = 0; k < 4; k++)
		{
			Click("menubutton." + kinds[k], "0");
			// One ticket short, the click does nothing: no Dest appears and the tickets are
			// unchanged.
			suuji.tike = cost[k] - 1;
			Click("menubutton.buttonGatya1");
			Assert.Equal(cost[k] - 1, suuji.tike);
			Assert.Empty(Engine.Live<Dest>());
			suuji.tike = cost[k];
			Draw();
			Assert.Equal(0, suuji.tike);
			Assert.InRange(kyaraitirann.sentakuID, lowest[k], lowest[k] + 17);
			Click("menubutton.buttonkyaraModoru");
			Click("menubutton.buttonGatyaModoru");
		}
	}

	[Fact]
	public void ANewMemberStartsAtOneTheSixthTellsOfAChapterAndADuplicateGainsALevel()
	{
		// With members 1 to 5 owned, the drawn member is the sixth, which shows Next Story 6 / 6
		// and a chapter message.
		for (int i = 1; i <= 5; i++) datakyara.LV[i] = 1;
		suuji.tike = 2;
		Click("menubutton.gatyaNbutton", "0");
		// The top band, 13 to 18, none of it owned.
		menubutton.ataru = 1;
		Draw();
		int id = kyaraitirann.sentakuID;
		Assert.InRange(id, 13, 18);
		Assert.Equal(1, PlayerPrefs.GetInt("kyaraLv" + id));
		Assert.Equal("( Next Story 6 / 6 )", Menu.MenuTxt[9].text);
		Click("menubutton.buttonkyaraModoru");
		Assert.True(Menu.MenuObj[1].activeSelf);
		Assert.StartsWith("ストーリー第", Menu.MenuTxt[3].text);
		Frames(0.6f);
		Click("menubutton.ZennMessbutton");

		// With all of 13 to 18 at level 4 the draw is a duplicate going 4 → 5, and it uses the
		// second ticket.
		for (int i = 13; i <= 18; i++) datakyara.LV[i] = 4;
		menubutton.ataru = 1;
		Draw();
		Assert.Equal(5, PlayerPrefs.GetInt("kyaraLv" + kyaraitirann.sentakuID));
		Assert.Equal("4 → 5", Menu.kaburiup.text);
		Assert.Equal(0, suuji.tike);
	}
}
