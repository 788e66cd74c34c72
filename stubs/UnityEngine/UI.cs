// Stand-in for the game engine's UI components (UnityEngine.UI Text and Image): plain state, no drawing.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; }
		public Color color { get; set; }
	}

	public class Image : Behaviour
	{
		public Color color { get; set; }
	}
}
