// Stand-in for Unity UI: a label on the screen.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		// What the label shows
		public string text = string.Empty;
	}
}
