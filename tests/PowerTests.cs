/*
 * Tests the power economy through PlayerPrefs keys: "power" holds the count, "sysString" holds the
 * last refill time as a DateTime.ToBinary value written in decimal, and "addpower" is a one-shot
 * bonus flag. Each test seeds those keys, adds the component under test, steps the engine, then
 * checks the shown text and the stored prefs.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class DatemasterTests : GameTest
{
	// A fresh scene whose refill stamp is age old, with one text running T for a frame.
	internal static Text Stamped<T>(TimeSpan age) where T : Component
	{
		Application.LoadLevel("test");
		PlayerPrefs.SetInt("power", 5);
		PlayerPrefs.SetString("sysString", DateTime.Now.Subtract(age).ToBinary().ToString());
		Text text = Make<Text>();
		text.gameObject.AddComponent<T>();
		Engine.Step(0.02f);
		return text;
	}

	[Fact]
	public void RefillsOnceAMinuteHasPassedOrTheDateIsLater()
	{
		// A stamp 61 seconds old is past one minute, so power goes from 5 to 6 and the stamp is
		// reset to about now.
		Stamped<Datemaster>(new TimeSpan(0, 1, 1));
		Assert.Equal(6, PlayerPrefs.GetInt("power"));
		DateTime stamp = DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("sysString")));
		Assert.True(DateTime.Now - stamp < TimeSpan.FromSeconds(5));

		// A stamp a whole day old still adds only one: 5 becomes 6, not 5 plus 1440.
		Stamped<Datemaster>(TimeSpan.FromDays(1));
		Assert.Equal(6, PlayerPrefs.GetInt("power"));
	}

	[Fact]
	public void CountsDownToTheNextRefill()
	{
		// With 20 seconds gone, 40 seconds of the minute remain, and the power stays at 5.
		Assert.Equal("in 00:40", Stamped<Datemaster>(TimeSpan.FromSeconds(20)).text);
		Assert.Equal(5, PlayerPrefs.GetInt("power"));
	}
}

public class DatemasterdisplayTests : GameTest
{
	[Fact]
	public void CountsTheWaitToTheNextRefillHoursIncluded()
	{
		// With no stamp written, the display shows a full 01:00 wait.
		Text unstamped = Make<Text>();
		unstamped.gameObject.AddComponent<Datemasterdisplay>();
		Engine.Step(0.02f);
		Assert.Equal("0, No Power left, wait 01:00", unstamped.text);
		Assert.Equal("0, No Power left, wait 00:40", DatemasterTests.Stamped<Datemasterdisplay>(new TimeSpan(0, 0, 20)).text);
		// A stamp 1 hour 20 seconds old must not read like the 20-second one, because hours count
		// toward the wait.
		Assert.NotEqual("0, No Power left, wait 00:40", DatemasterTests.Stamped<Datemasterdisplay>(new TimeSpan(1, 0, 20)).text);
	}
}

public class lockreplayTests : GameTest
{
	[Fact]
	public void ShowsTheLockWhilePowerIsZeroOnly()
	{
		lockreplay locked = Make<lockreplay>();
		GameObject[] shown = { locked.pnl = new GameObject("panel"), locked.glockreplay = new GameObject("lock"),
			locked.gpowerimg = new GameObject("powerimage"), locked.gtimetext = new GameObject("wait") };
		// Power 1 keeps all four objects hidden, and power 0 shows every one.
		PlayerPrefs.SetInt("power", 1);
		Engine.Step(0.02f);
		Assert.All(shown, go => Assert.False(go.activeSelf));
		PlayerPrefs.SetInt("power", 0);
		Engine.Step(0.02f);
		Assert.All(shown, go => Assert.True(go.activeSelf));
	}
}

public class powerTextTests : GameTest
{
	[Fact]
	public void BothShowPowerAndPowerplayAddsFiveOnceForTheFlag()
	{
		// Both texts must read 7 + 5 = 12. "addpower" drops to 0, so the bonus is applied once,
		// and powerplay turns the disabled Animator back on.
		PlayerPrefs.SetInt("power", 7);
		PlayerPrefs.SetInt("addpower", 1);
		Text plain = Make<Text>();
		plain.gameObject.AddComponent<powerscript>();
		Text play = Make<Text>();
		Animator anim = play.gameObject.AddComponent<Animator>();
		anim.enabled = false;
		play.gameObject.AddComponent<powerplay>();
		Run(0.1f);
		Assert.Equal("12", play.text);
		Assert.Equal("12", plain.text);
		Assert.True(anim.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("addpower"));
	}
}

public class videoscenescriptTests : GameTest
{
	[Fact]
	public void AFinishedAdGivesFivePowerAndLoadsTheLevelMenu()
	{
		PlayerPrefs.SetInt("power", 2);
		// With adv "u" the ad finishes, so power goes from 2 to 7 and the "level" scene loads.
		Make<videoscenescript>().adv = "u";
		Engine.Step(0.02f);
		Assert.Equal(7, PlayerPrefs.GetInt("power"));
		Assert.Equal("level", Application.loadedLevelName);
	}

	[Fact]
	public void NoAdWithAdvCAndASkippedOneIsOnlyLogged()
	{
		PlayerPrefs.SetInt("power", 2);
		videoscenescript video = Make<videoscenescript>();
		// Left at its default adv, the component logs nothing on its first frame. A Skipped result
		// only logs "skipped", leaving power and the scene unchanged.
		string log = Log(() => Engine.Step(0.02f));
		Assert.Equal("", log);
		log = Log(() => video.SendMessage("HandleShowResult", ShowResult.Skipped));
		Assert.Contains("skipped", log);
		Assert.Equal(2, PlayerPrefs.GetInt("power"));
		Assert.Equal("test", Application.loadedLevelName);
	}
}
