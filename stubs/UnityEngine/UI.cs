// Stand-in for Unity's UI components (UnityEngine.UI) that the game's scripts use: Text and Image.
namespace UnityEngine.UI
{
	/// <summary>
	/// A UI text; the host shows it.
	/// </summary>
	public class Text : Behaviour
	{
		public string text { get; set; }
	}

	/// <summary>
	/// A UI image, such as a panel.
	/// </summary>
	public class Image : Behaviour
	{
	}
}
