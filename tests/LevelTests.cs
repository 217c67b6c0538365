using UnityEngine;
using Xunit;

public class masterscriptTests : GameTest
{
	[Fact]
	public void PassUnlocksTheNextLevelTwoSecondsAfterTheFourthMatch()
	{
		PlayerPrefs.SetInt("levelplaying", 1);
		Make<masterscript>();
		Engine.Step(0.02f);
		timer.passnumber = 4;
		Run(1.9f);
		Assert.Equal("test", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("passscene", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("maxlevel"));
		Assert.Equal(2, PlayerPrefs.GetInt("levelplaying"));
		Assert.Equal(0, timer.passnumber);
	}
}

public class rakshasscriptTests : GameTest
{
	[Fact]
	public void TurnsRoundAtAParentAndKeepsThatHeading()
	{
		rakshasscript enemy = Make<rakshasscript>("rakshas1");
		enemy.gameObject.AddComponent<BoxCollider2D>();
		enemy.gameObject.AddComponent<Rigidbody2D>();
		Make<BoxCollider2D>("fox", "foxm", 0.5f);
		Run(0.2f);
		Assert.Equal(180, enemy.transform.eulerAngles.z);
	}
}
