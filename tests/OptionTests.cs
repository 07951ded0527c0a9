/*
 * Drives the game through its click, frame and output helpers to check sharing, the option menu,
 * sound playback, and the fade, bounce and envelope effects. Each test reaches the home screen
 * with the login bonus already taken. It then writes static game fields directly to stage a state.
 * Assertions read the captured output text, PlayerPrefs values and which menu objects are active.
 * Output runs an action and returns what it printed, so shared messages, sounds and opened pages
 * are checked as text.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OptionTests : GameTest
{
	/// <summary>
	/// The login bonus is marked taken before reaching home, so its popup does not hold the wait
	/// lock that later clicks and the AllWait checks depend on.
	/// </summary>
	static void Home()
	{
		LoginTaken();
		ToHome();
	}

	static string Share(int n)
	{
		return Output(() =>
		{
			// The wait lock must be exactly 1 while the share runs. The 1.2 seconds of frames let
			// the share finish, so its message reaches the captured output.
			Click("SocialC[" + n + "]._share");
			Assert.Equal(1, logowait.AllWait);
			Frames(1.2f);
		});
	}

	[Fact]
	public void ShareSendsTheReportDispatchBattleAndGachaMessagesWithTheScreenshot()
	{
		Home();
		string report = Share(1);
		Assert.Contains("share: 派遣会社経営SLG『モンスターカンパニー』経営報告！\nRank：1 (★0)\n社員数：0\n総売り上げ：", report);
		Assert.Contains("image.png", report);
		Assert.True(Get<SocialC>().button.activeSelf);
		// The lock taken during the share is released when it finishes, and the share button is
		// active again.
		Assert.Equal(0, logowait.AllWait);

		// Member 2 at level 7, with iinn and iinn2 both 2, selects the dispatch message, which
		// names job 2 and the sent member with its level.
		datakyara.LV[2] = 7;
		SocialC.iinn = 2;
		SocialC.iinn2 = 2;
		Assert.Contains("share: 『" + datahakenn.Hname[2] + "』のお仕事が成功したよ！\n派遣した社員：火グマ(Lv:7)", Share(2));
		// With iinn2 at 39, the same share switches to the limit-break journey message.
		SocialC.iinn2 = 39;
		Assert.Contains("share: 火グマが『限界突破の旅』に成功したよ！", Share(2));

		// The battle share quotes the name of battle BatoId and uses SouDameMikata as the damage
		// dealt.
		battle.BatoId = 1;
		battle.SouDameMikata = 500;
		Assert.Contains("share: 『センセーの家周辺 1』に勝利したよ！\n与えたダメージ：500", Share(3));

		// sentakuID 2 gives the gacha message, while 26 gives the first-bonus message.
		kyaraitirann.sentakuID = 2;
		Assert.Contains("share: ガチャで『火グマ』が社員に加わったよ！", Share(4));
		kyaraitirann.sentakuID = 26;
		Assert.Contains("share: 初回特典で『のじゃおじ』が社員に加わったよ！", Share(4));

		// With nothing staged, the game-over share prints empty fields separated by bars.
		string over = Output(() => { Click("SocialC[1]._gameOverShare"); Frames(1.2f); });
		Assert.Contains("share:  |  | ", over);
	}

	[Fact]
	public void OptionsSaveTheVolumeOpenTheLinksNameTheCompanyAndReturnToTheTitle()
	{
		Home();
		Click("menubutton.optionbutton");
		Assert.True(Menu.MenuObj[118].activeSelf);
		// The slider value is saved at once under volSE, and the kurebo click below plays its
		// sound at 0.4.
		Click("VolumeSE.SliderChange", "0.4");
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("volSE"));
		string output = Output(() =>
		{
			Click("menubutton.kurebo");
			Click("menubutton.saito");
			Click("menubutton.rebyuu");
			// After switching to iPhone, the second review click opens the iPhone store page
			// instead of the Android one.
			Application.platform = RuntimePlatform.IPhonePlayer;
			Click("menubutton.rebyuu");
		});
		Assert.Contains("sound: se.audioClip[1] (volume 0.4)", output);
		Assert.Contains("open: http://games.example/index.html", output);
		Assert.Contains("open: https://play.google.com/store/apps/details?id=YOUR_APP_ID", output);
		Assert.Contains("open: https://itunes.apple.com/app/idYOUR_APP_ID?l=ja&ls=1&mt=8", output);

		// While the wait lock is held, the company-name button does nothing; once it is released,
		// the button opens panel 16.
		logowait.AllWait = 1;
		Click("menubutton.syanameB", "0");
		Assert.False(Menu.MenuObj[16].activeSelf);
		logowait.AllWait = 0;
		Click("menubutton.syanameB", "0");
		Assert.True(Menu.MenuObj[16].activeSelf);
		Click("menubutton.syanameK", "ねこ商会");
		Assert.Equal("ねこ商会", Menu.MenuTxt[8].text);
		Assert.Equal(0, menubutton.kikanntome);

		// With battle 184 marked cleared, the letter button saves 2 under BkuriaPP184. The next
		// two letter buttons open panel 116 and then the shop.
		databatoru.Bkuria[184] = 1;
		Click("menubutton.tegami");
		Assert.Equal(2, PlayerPrefs.GetInt("BkuriaPP184"));
		Click("menubutton.tegami2");
		Assert.True(Menu.MenuObj[116].activeSelf);
		Click("menubutton.tegami3");
		Assert.True(Get<shop>().Obj[0].activeSelf);
		Assert.Equal(0, logowait.AllWait);

		// sevol is overwritten before returning to the title, so reading 0.4 after the tap back in
		// shows the volume was reloaded from PlayerPrefs, as was the company name.
		VolumeSE.sevol = 1f;
		Click("menubutton.taitoruhe");
		Frames(0.3f);
		Assert.Equal("op", Engine.scene);
		Tap();
		Frames(0.5f);
		Assert.Equal("ねこ商会", Menu.MenuTxt[8].text);
		Assert.Equal(0.4f, VolumeSE.sevol);
	}

	[Fact]
	public void SoundsPlayAtTheSavedVolumeAndTheMusicSwitches()
	{
		// The volume is saved before reaching home, so it is loaded as 0.5.
		PlayerPrefs.SetFloat("volSE", 0.5f);
		Home();
		string output = Output(() =>
		{
			// Raising a flag in se.toto or bgm.Bgm requests that clip, and the frame step lets the
			// script play it. Bgm[0] then stops the music, which must be the last line printed.
			se.toto[7] = 1;
			bgm.Bgm[3] = 1;
			Frames(0.1f);
			bgm.Bgm[0] = 1;
			Frames(0.1f);
		});
		Assert.Contains("sound: se.audioClip[7] (volume 0.5)", output);
		Assert.Contains("music: bgm.audioClip[3] looped (volume 0.5)", output);
		Assert.EndsWith("music stops", output.Trim());
	}

	[Fact]
	public void FadesBouncesAndTheEnvelopeRunAndEnd()
	{
		// The splash lock is lifted on the title.
		logowait wait = Get<logowait>();
		Assert.Equal(1, logowait.kidou);
		Assert.False(wait.tomepaneru.activeSelf);
		Home();

		FadeScript fade = Get<FadeScript>();
		Image screen = fade.GetComponent<Image>();
		// Setting In fades the screen to opaque, and the tween on the fade object is gone once the
		// fade ends.
		FadeScript.In = 0.3f;
		Frames(0.5f);
		Assert.Equal(1f, screen.color.a);
		Assert.DoesNotContain(Engine.Live<iTween>(), t => t.gameObject == fade.gameObject);
		FadeScript.Out = 0.3f;
		Frames(0.5f);
		Assert.Equal(0f, screen.color.a);
		// rise cuts a running fade-in short: alpha is back at 0 and the tween is removed.
		FadeScript.In = 1f;
		Frames(0.3f);
		FadeScript.rise = 1f;
		Frames(0.1f);
		Assert.Equal(0f, screen.color.a);
		Assert.DoesNotContain(Engine.Live<iTween>(), t => t.gameObject == fade.gameObject);

		kyarae bounce = Get<kyarae>();
		// ugoku is set again during the first bounce, yet the bounce still ends with ugoku reset
		// to 0 and scale y at 1.3.
		kyarae.ugoku = 1;
		Frames(0.1f);
		kyarae.ugoku = 1;
		Frames(2f);
		Assert.Equal(0, kyarae.ugoku);
		Assert.Equal(1.3f, bounce.transform.localScale.y, 3);

		// The envelope settles at y -9 within a second. Setting efedesu to 1 destroys it, so the
		// Unity object then compares as false.
		GameObject envelope = UnityEngine.Object.Instantiate((GameObject)Resources.Load("Prefabs/fuutou"));
		Frames(1f);
		Assert.Equal(-9f, envelope.transform.position.y);
		Dest.efedesu = 1;
		Frames(0.1f);
		Assert.False(envelope);
	}
}
