/*
 * Tests the end-of-level buttons, the star sprite timer and the camera letterbox, each by acting
 * on a fresh component and checking the loaded scene, the sprite or the camera rect.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class sandfTests : GameTest
{
	[Fact]
	public void ButtonsLoadTheLevelPlayingTheShareAndTheVideoScenes()
	{
		// retry and nextlevel both build the scene name from "levelplaying", so 3 gives "l3".
		PlayerPrefs.SetInt("levelplaying", 3);
		sandf screen = Make<sandf>();
		screen.retry();
		Assert.Equal("l3", Application.loadedLevelName);
		screen.nextlevel();
		Assert.Equal("l3", Application.loadedLevelName);
		screen.share();
		Assert.Equal("fbsharescene", Application.loadedLevelName);
		screen.video();
		Assert.Equal("videoad", Application.loadedLevelName);
	}
}

public class starscriptTests : GameTest
{
	[Fact]
	public void TheStarTurnsBlueOnceTwoSecondsHaveRunOut()
	{
		// The sprite stays null after 1.9 seconds and is the blue one after 2.1 seconds.
		starscript star = Make<Image>().gameObject.AddComponent<starscript>();
		star.starblue = new Sprite();
		Run(1.9f);
		Assert.Null(star.GetComponent<Image>().sprite);
		Run(0.2f);
		Assert.Same(star.starblue, star.GetComponent<Image>().sprite);
	}
}

public class camerascriptTests : GameTest
{
	static Rect Letterbox(int width)
	{
		Screen.width = width;
		Camera camera = Make<Camera>();
		camera.gameObject.AddComponent<camerascript>();
		Engine.Step(0.02f);
		return camera.rect;
	}

	[Fact]
	public void KeepsSixFortyByTenTwentyFourCentredOnANarrowerOrAWiderScreen()
	{
		// The target aspect is 640/1024 = 0.625. The narrow screen gets height 0.75 with 0.125
		// bars above and below. The wide one gets width 1/1.2 ≈ 0.833, centred at x ≈ 0.083.
		Assert.Equal(new Rect(0, 0.125f, 1, 0.75f), Letterbox(480));
		Rect wide = Letterbox(768);
		Assert.Equal(0.833f, wide.width, 3);
		Assert.Equal(0.083f, wide.x, 3);
		Assert.Equal(1, wide.height);
		Assert.Equal(0, wide.y);
	}
}
