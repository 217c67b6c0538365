using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DatemasterdisplayTests : GameTest
{
	static string Wait(TimeSpan age)
	{
		PlayerPrefs.SetString("sysString", DateTime.Now.Subtract(age).ToBinary().ToString());
		Text text = Make<Text>();
		text.gameObject.AddComponent<Datemasterdisplay>();
		Engine.Step(0.02f);
		return text.text;
	}

	[Fact]
	public void CountsTheWaitToTheNextRefillHoursIncluded()
	{
		Assert.Equal("0, No Power left, wait 00:40", Wait(new TimeSpan(0, 0, 20)));
		Assert.NotEqual("0, No Power left, wait 00:40", Wait(new TimeSpan(1, 0, 20)));
	}
}
