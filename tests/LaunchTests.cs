using UnityEngine;
using Xunit;

public class launchTests : GameTest
{
	[Fact]
	public void FirstRunSavesTheStampAndFiftyPowerOnce()
	{
		Make<launch>();
		Engine.Step(0.02f);
		string stamp = PlayerPrefs.GetString("sysString");
		Assert.NotEqual("", stamp);
		Assert.Equal(50, PlayerPrefs.GetInt("power"));

		PlayerPrefs.SetInt("power", 3);
		Make<launch>();
		Engine.Step(0.02f);
		Assert.Equal(stamp, PlayerPrefs.GetString("sysString"));
		Assert.Equal(3, PlayerPrefs.GetInt("power"));
	}

	[Fact]
	public void LoadsTheLevelMenuFiveSecondsAfterStart()
	{
		Make<launch>();
		Run(4.9f);
		Assert.Equal("test", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("level", Application.loadedLevelName);
	}

	[Fact]
	public void LoginPausesTheGameWhileItsDialogCoversItAndResumesAfter()
	{
		launch l = Make<launch>();
		Engine.Step(0.02f);
		l.fblogin();
		Assert.Equal(0, Time.timeScale);
		Engine.Step(0.02f);
		Assert.Equal(1, Time.timeScale);
	}
}
