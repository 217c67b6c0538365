// Stand-in for Unity's UnityEngine (no engine runs here): clips, sprites, effects and the rest that
// draws or plays; nothing is drawn, and a sound is one line on the console.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class ParticleSystem : Component
	{
	}

	public class Canvas : Behaviour
	{
	}

	public class Animator : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("(sound) " + clip.name);
		}
	}
}
