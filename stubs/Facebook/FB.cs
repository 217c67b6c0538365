// Stand-in for the Facebook SDK (a sign-in service, not reachable here): it holds no accounts, so every
// login is refused after its dialog has covered the game for one frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();

	public delegate void HideUnityDelegate(bool isUnityShown);

	public static class FB
	{
		static HideUnityDelegate onHide;

		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
		{
			onHide = onHideUnity;
			onInitComplete();
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions)
		{
			onHide(false);
			Console.WriteLine("Facebook: sign-in refused (" + string.Join(", ", permissions) + ")");
			Engine.atNextStep.Add(() => onHide(true));
		}
	}
}

namespace Facebook.MiniJSON
{
	// Only so that the scripts' using directive compiles.
	public static class Json
	{
	}
}
