// Stand-in for the engine's UI components (UnityEngine.UI): the fields the scripts set; the console
// host prints the texts.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class ScrollRect : Behaviour
	{
		public float verticalNormalizedPosition;
	}

	public class Scrollbar : Behaviour
	{
		public float value;
	}
}
