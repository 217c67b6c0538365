using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class levelscriptTests : GameTest
{
	static levelscript LevelButton(int setlvl)
	{
		levelscript button = Make<Image>("button" + setlvl).gameObject.AddComponent<levelscript>();
		button.gameObject.AddComponent<Button>();
		button.setlvl = setlvl;
		button.myImage = new Sprite();
		return button;
	}

	[Fact]
	public void LocksButtonsAboveMaxlevelAndStartsAnOpenOne()
	{
		PlayerPrefs.SetInt("maxlevel", 2);
		levelscript open = LevelButton(2), locked = LevelButton(3);
		Engine.Step(0.02f);
		Assert.True(open.GetComponent<Button>().interactable);
		Assert.Null(open.GetComponent<Image>().sprite);
		Assert.False(locked.GetComponent<Button>().interactable);
		Assert.Same(locked.myImage, locked.GetComponent<Image>().sprite);

		open.setlevel();
		Assert.Equal(2, PlayerPrefs.GetInt("levelplaying"));
		Assert.Equal("l2", Application.loadedLevelName);
	}
}

public class timerTests : GameTest
{
	static Text Timer(Canvas cv)
	{
		Text text = Make<Text>("timer");
		timer clock = text.gameObject.AddComponent<timer>();
		clock.cv = cv;
		clock.ac = new AudioClip { name = "tick" };
		return text;
	}

	[Fact]
	public void CountsFiftySecondsDownRedUnderFifteenThenFails()
	{
		usepowerscript buttons = usepowerscriptTests.Buttons();
		Canvas cv = buttons.cv;
		cv.enabled = false;
		Text text = Timer(cv);
		Engine.Step(0.02f);
		Assert.Equal("00:50", text.text);
		Assert.Equal(Color.black, text.color);
		Assert.Equal(49.98f, PlayerPrefs.GetFloat("timeleft"), 3);

		string log = Log(() => Run(38.5f));
		Assert.Equal(Color.red, text.color);
		Assert.True(cv.enabled);
		Assert.Equal(2, Regex.Matches(log, "tick").Count);
		buttons.dontusepower();
		Engine.Step(0.02f);
		Assert.False(cv.enabled);
		Assert.Equal("test", Application.loadedLevelName);
		Run(11.5f);
		Assert.Equal("failscene", Application.loadedLevelName);
	}
}

public class usepowerscriptTests : GameTest
{
	// The cv canvas with its buttons, as the level holds it.
	internal static usepowerscript Buttons()
	{
		Canvas cv = Make<Canvas>("cv");
		usepowerscript buttons = cv.gameObject.AddComponent<usepowerscript>();
		buttons.cv = cv;
		return buttons;
	}

	[Fact]
	public void UsePowerSpendsOneForThirtySecondsOnceAndNoneWithoutPower()
	{
		PlayerPrefs.SetInt("power", 3);
		usepowerscript buttons = Buttons();
		Make<Text>("timer").gameObject.AddComponent<timer>().cv = buttons.cv;
		Engine.Step(0.02f);
		buttons.usepower();
		Assert.Equal(2, PlayerPrefs.GetInt("power"));
		Assert.False(buttons.cv.enabled);
		Engine.Step(0.02f);
		Assert.Equal(79.96f, PlayerPrefs.GetFloat("timeleft"), 3);
		Engine.Step(0.02f);
		Assert.Equal(79.94f, PlayerPrefs.GetFloat("timeleft"), 3);

		PlayerPrefs.SetInt("power", 0);
		buttons.usepower();
		Engine.Step(0.02f);
		Assert.Equal(0, PlayerPrefs.GetInt("power"));
		Assert.Equal(79.92f, PlayerPrefs.GetFloat("timeleft"), 3);
	}

	[Fact]
	public void TheOtherButtonsHideTheCanvasOrLoadTheVideoAndShareScenes()
	{
		usepowerscript buttons = Buttons();
		buttons.dontusepower();
		Assert.False(buttons.cv.enabled);
		buttons.watchvideo();
		Assert.Equal("videoad", Application.loadedLevelName);
		buttons.share();
		Assert.Equal("fbsharescene", Application.loadedLevelName);
	}
}

public class TouchDrag1Tests : GameTest
{
	// A piece as the level holds it: a box, a body, and gm itself; effects and clips are blank.
	static TouchDrag1 Piece(string tag, float x, float y)
	{
		TouchDrag1 piece = Make<TouchDrag1>(tag, tag, x, y);
		piece.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
		piece.gameObject.AddComponent<Rigidbody2D>();
		piece.gm = piece.gameObject;
		piece.ps = piece.psr = piece.psb = piece.psg = piece.psy = piece.psrakshas = Make<ParticleSystem>("ps");
		piece.ac = piece.metparentsound = new AudioClip { name = "clip" };
		return piece;
	}

	[Fact]
	public void ATouchBegunOnThePiecePushesItUntilItHoldsOrEnds()
	{
		Rigidbody2D rb = Piece("s4", 0, 0).GetComponent<Rigidbody2D>();
		Touch(TouchPhase.Began, 0, 0);
		Engine.Step(0.02f);
		Touch(TouchPhase.Moved, 0, 0, 0, 5);
		Run(0.1f);
		Assert.True(rb.transform.position.y > 0);
		Touch(TouchPhase.Stationary, 0, 0);
		Engine.Step(0.02f);
		Assert.Equal(Vector2.zero, rb.velocity);
		Touch(TouchPhase.Moved, 0, 0, 0, 5);
		Engine.Step(0.02f);
		Assert.NotEqual(Vector2.zero, rb.velocity);
		Touch(TouchPhase.Ended, 0, 0);
		Engine.Step(0.02f);
		Assert.Equal(Vector2.zero, rb.velocity);
	}

	[Fact]
	public void ATouchBegunOnAnotherPieceLeavesThisOne()
	{
		TouchDrag1 piece = Piece("s4", 0, 0);
		Piece("s5", 2.5f, 0);
		Touch(TouchPhase.Began, 2.5f, 0);
		Engine.Step(0.02f);
		Touch(TouchPhase.Moved, 2.5f, 0, 0, 5);
		Run(0.1f);
		Assert.Equal(Vector3.zero, piece.transform.position);
	}

	[Theory]
	[InlineData("s4", "foxm")]
	[InlineData("s5", "bearm")]
	[InlineData("s6", "birdm")]
	[InlineData("s7", "tigerm")]
	public void MeetingItsOwnParentCountsAMatchAndRemovesTheNextEnemy(string tag, string parent)
	{
		new GameObject("rakshas1");
		Piece(tag, 0, 0);
		Make<BoxCollider2D>(parent, parent, 0.5f);
		Engine.Step(0.02f);
		Assert.Null(GameObject.Find(tag));
		Assert.Equal(1, timer.passnumber);
		Assert.Null(GameObject.Find("rakshas1"));
		Assert.False(timer.setfailscene);
	}

	[Fact]
	public void AnotherParentOrPieceFailsTheLevelAndAWallDoesNothing()
	{
		Piece("s4", 0, 0);
		Make<BoxCollider2D>("bearm", "bearm", 0.5f);
		Engine.Step(0.02f);
		Assert.Null(GameObject.Find("s4"));
		Assert.True(timer.setfailscene);

		timer.setfailscene = false;
		Piece("s6", 0, 3);
		Make<BoxCollider2D>("s7", "s7", 0.5f, 3);
		Engine.Step(0.02f);
		Assert.NotNull(GameObject.Find("s6"));
		Assert.Null(GameObject.Find("s7"));
		Assert.True(timer.setfailscene);

		timer.setfailscene = false;
		Piece("s5", 0, -3);
		Make<BoxCollider2D>("wall", "wall", 0.5f, -3);
		Engine.Step(0.02f);
		Assert.NotNull(GameObject.Find("s5"));
		Assert.False(timer.setfailscene);
	}
}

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

	[Fact]
	public void FailLoadsTheFailSceneTwoSecondsAfterTheFlag()
	{
		Make<masterscript>();
		timer.setfailscene = true;
		Run(1.9f);
		Assert.Equal("test", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("failscene", Application.loadedLevelName);
		Assert.False(timer.setfailscene);
	}
}

public class rakshasscriptTests : GameTest
{
	static rakshasscript Enemy()
	{
		rakshasscript enemy = Make<rakshasscript>("rakshas1");
		enemy.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
		enemy.gameObject.AddComponent<Rigidbody2D>();
		enemy.ac = new AudioClip { name = "fail" };
		new GameObject("ps");
		return enemy;
	}

	[Fact]
	public void TurnsRoundAtAParentAndKeepsThatHeading()
	{
		rakshasscript enemy = Enemy();
		Make<BoxCollider2D>("fox", "foxm", 0.5f);
		Run(0.2f);
		Assert.Equal(180, enemy.transform.eulerAngles.z);
	}

	[Fact]
	public void IsPushedAlongItsFacingAndDropsItsSpeedAtEachTurn()
	{
		rakshasscript enemy = Enemy();
		enemy.transform.Rotate(0, 0, 90);
		Run(0.96f);
		Rigidbody2D rb = enemy.GetComponent<Rigidbody2D>();
		Assert.True(rb.velocity.y > 0.05f);
		Assert.Equal(0, rb.velocity.x, 3);
		Run(0.1f);
		Assert.True(Math.Abs(rb.velocity.x) + Math.Abs(rb.velocity.y) < 0.05f);
		Assert.Equal(0, enemy.transform.eulerAngles.z % 90);
	}

	[Fact]
	public void DestroysAPieceItTouchesAndFailsTheLevel()
	{
		Enemy();
		Make<BoxCollider2D>("s5", "s5", 0.5f);
		Make<BoxCollider2D>("wall", "wall", -0.5f);
		Engine.Step(0.02f);
		Assert.Null(GameObject.Find("s5"));
		Assert.NotNull(GameObject.Find("wall"));
		Assert.True(timer.setfailscene);
	}
}

public class powerreducereplayTests : GameTest
{
	[Fact]
	public void ALevelSpendsOnePowerAsItLoadsButNeverBelowZero()
	{
		PlayerPrefs.SetInt("power", 2);
		Make<powerreducereplay>();
		Run(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("power"));
		PlayerPrefs.SetInt("power", 0);
		Make<powerreducereplay>();
		Engine.Step(0.02f);
		Assert.Equal(0, PlayerPrefs.GetInt("power"));
	}
}

public class fingerscriptTests : GameTest
{
	[Fact]
	public void ATouchThatBeginsHidesTheFingerHint()
	{
		GameObject hint = new GameObject("hint");
		Make<fingerscript>().fingergm = hint;
		Touch(TouchPhase.Moved, 0, 0);
		Engine.Step(0.02f);
		Assert.True(hint.activeSelf);
		Touch(TouchPhase.Began, 0, 0);
		Engine.Step(0.02f);
		Assert.False(hint.activeSelf);
	}
}
