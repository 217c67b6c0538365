// Stand-in for Unity's UnityEngine.UI (no engine runs here): the components hold their values; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public Color color;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public Image image { get { return GetComponent<Image>(); } }
	}
}
