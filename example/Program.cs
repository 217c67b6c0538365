// The start: it does the host's part that Unity would do, and no more. It builds each scene the game
// loads, in code, feeds touches and taps, runs the frames and plays one session through.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static string built;

	static int Main()
	{
		PlayerPrefs.DeleteAll();
		UnityEngine.Random.InitState(1);
		Application.LoadLevel("launch");
		Frame();
		Find<launch>("launch").fblogin();
		Console.WriteLine("fblogin tapped: timeScale " + Time.timeScale);
		Frame();
		Console.WriteLine("next frame: timeScale " + Time.timeScale);
		Until("level", 6);
		Console.WriteLine("button 2 interactable: " + Find<Button>("button2").interactable);
		Find<levelscript>("button1").setlevel();
		Frame();
		foreach (string piece in new[] { "s4", "s5", "s6", "s7" })
			Drag(piece, 0, 1);
		Until("passscene", 3);
		Find<sandf>("buttons").nextlevel();
		Frame();
		while (PlayerPrefs.GetFloat("timeleft") >= 15)
			Frame();
		ShowTimer();
		Find<usepowerscript>("cv").usepower();
		Frame();
		Console.WriteLine("usepower: power " + PlayerPrefs.GetInt("power"));
		ShowTimer();
		Drag("s4", 0.25f, 1);
		Until("failscene", 3);
		Find<sandf>("buttons").video();
		Until("level", 1);
		Console.WriteLine("button 2 interactable: " + Find<Button>("button2").interactable);
		return 0;
	}

	// One frame; a scene that loads is built, run for its first frame and printed.
	static void Frame()
	{
		Engine.Step(0.02f);
		while (Application.loadedLevelName != built)
		{
			built = Application.loadedLevelName;
			Build(built);
			Engine.Step(0.02f);
			Console.WriteLine("scene " + built + ": power " + PlayerPrefs.GetInt("power") + ", maxlevel "
				+ PlayerPrefs.GetInt("maxlevel") + ", levelplaying " + PlayerPrefs.GetInt("levelplaying"));
		}
	}

	static void Until(string scene, float seconds)
	{
		for (float t = 0; built != scene; t += 0.02f)
		{
			if (t > seconds)
			{
				Console.WriteLine("the session did not reach " + scene);
				Environment.Exit(1);
			}
			Frame();
		}
	}

	// A finger on the piece, moved by dx, dy pixels a frame until the piece is gone, then lifted.
	static void Drag(string name, float dx, float dy)
	{
		Touch touch = new Touch { phase = TouchPhase.Began, position = Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position) };
		for (int i = 0; i < 150 && GameObject.Find(name) != null; i++)
		{
			Input.touches = new[] { touch };
			Frame();
			touch.phase = TouchPhase.Moved;
			touch.deltaPosition = new Vector2(dx, dy);
		}
		touch.phase = TouchPhase.Ended;
		Input.touches = new[] { touch };
		Frame();
		Input.touches = new Touch[0];
		Console.WriteLine(name + " dragged: matches " + timer.passnumber + ", fail " + timer.setfailscene
			+ ", enemies left " + new[] { 1, 2, 3, 4 }.Count(i => GameObject.Find("rakshas" + i) != null));
	}

	static void ShowTimer()
	{
		Text text = Find<Text>("timer");
		Console.WriteLine("timer " + text.text + (text.color.Equals(Color.red) ? " red" : " black") + ", cv shown: " + Find<Canvas>("cv").enabled);
	}

	static T Find<T>(string name) where T : class
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	static GameObject Make(string name, float x = 0, float y = 0, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	// The scenes are not written: each is built here with its Inspector values; art is left blank.
	static void Build(string scene)
	{
		Make("camera").AddComponent<Camera>().gameObject.AddComponent<camerascript>();
		switch (scene)
		{
		case "launch":
			Make("launch").AddComponent<launch>();
			break;
		case "level":
			Make("power").AddComponent<Text>().gameObject.AddComponent<powerscript>();
			Make("refill").AddComponent<Text>().gameObject.AddComponent<Datemaster>();
			for (int i = 1; i <= 3; i++)
			{
				GameObject button = Make("button" + i);
				button.AddComponent<Image>();
				button.AddComponent<Button>();
				levelscript level = button.AddComponent<levelscript>();
				level.setlvl = i;
				level.myImage = new Sprite { name = "lock" };
			}
			break;
		case "passscene":
		case "failscene":
			Make("buttons").AddComponent<sandf>();
			GameObject power = Make("power");
			power.AddComponent<Text>();
			if (scene == "passscene")
			{
				power.AddComponent<Animator>().enabled = false;
				power.AddComponent<powerplay>();
				GameObject star = Make("star");
				star.AddComponent<Image>();
				star.AddComponent<starscript>().starblue = new Sprite { name = "starblue" };
			}
			else
				power.AddComponent<powerscript>();
			lockreplay locked = Make("lockreplay").AddComponent<lockreplay>();
			locked.pnl = Make("panel");
			locked.glockreplay = Make("lock");
			locked.gpowerimg = Make("powerimage");
			locked.gtimetext = Make("wait");
			locked.gtimetext.AddComponent<Text>();
			locked.gtimetext.AddComponent<Datemasterdisplay>();
			break;
		case "videoad":
			Make("video").AddComponent<videoscenescript>().adv = "u";
			break;
		case "fbsharescene":
			Make("share").AddComponent<facebookshare>().gameObject.AddComponent<fbshare>();
			break;
		default:
			Level();
			break;
		}
	}

	// "l1", "l2", ...: pieces in a row below their parents, enemies above the parents.
	static void Level()
	{
		Make("reduce").AddComponent<powerreducereplay>();
		ParticleSystem effect = Make("ps").AddComponent<ParticleSystem>();
		Canvas cv = Make("cv").AddComponent<Canvas>();
		cv.enabled = false;
		cv.gameObject.AddComponent<usepowerscript>().cv = cv;
		timer clock = Make("timer").AddComponent<Text>().gameObject.AddComponent<timer>();
		clock.cv = cv;
		clock.ac = Clip("tick");
		Make("master").AddComponent<masterscript>();
		GameObject finger = Make("finger");
		finger.AddComponent<fingerscript>().fingergm = finger;
		string[] pieces = { "s4", "s5", "s6", "s7" }, parents = { "foxm", "bearm", "birdm", "tigerm" };
		for (int i = 0; i < 4; i++)
		{
			float x = -2.25f + 1.5f * i;
			GameObject piece = Make(pieces[i], x, -3, pieces[i]);
			piece.AddComponent<BoxCollider2D>().isTrigger = true;
			piece.AddComponent<Rigidbody2D>();
			TouchDrag1 drag = piece.AddComponent<TouchDrag1>();
			drag.gm = piece;
			drag.ps = drag.psr = drag.psb = drag.psg = drag.psy = drag.psrakshas = effect;
			drag.ac = Clip("fail");
			drag.metparentsound = Clip("met parent");
			Make(parents[i], x, 3, parents[i]).AddComponent<BoxCollider2D>();
			GameObject enemy = Make("rakshas" + (i + 1), x, 4.5f);
			enemy.AddComponent<BoxCollider2D>().isTrigger = true;
			enemy.AddComponent<Rigidbody2D>();
			enemy.AddComponent<rakshasscript>().ac = Clip("fail");
		}
	}
}
