// Stand-in for Unity's UI components (not Unity's code): a label's text and an image's sprite.
// UnityEngine.SceneManagement is only named by a script's using line, so it stays empty.

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text { get; set; }
	}

	public class Image : Component
	{
		public Sprite sprite { get; set; }
	}
}

namespace UnityEngine.SceneManagement
{
}
