using UnityEngine;
using Xunit;

public class sandfTests : GameTest
{
	[Fact]
	public void ButtonsLoadTheLevelPlayingTheShareAndTheVideoScenes()
	{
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
