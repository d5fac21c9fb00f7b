// Plain stand-in for the Unity engine, not Unity's code: the immediate-mode GUI, the screen and
// input. Nothing is rendered: what OnGUI draws is listed for the host to print, and a button is
// pressed by the frame's tap.

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name { get; set; }
		public int fontSize { get; set; }
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles { get; set; }
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; }

		/// <summary>True for the first button drawn this frame under the frame's tap.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			PlayerLoop.drawn.Add($"button {style.name} {position}");
			if (PlayerLoop.tap is not (float x, float y) || !position.Contains(x, y)) return false;
			PlayerLoop.tap = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image) => PlayerLoop.drawn.Add($"texture {image.name} {position}");

		public static void Label(Rect position, string text, GUIStyle style) => PlayerLoop.drawn.Add("label " + text);
	}

	/// <summary>Set by the host.</summary>
	public static class Screen
	{
		public static int width { get; set; }
		public static int height { get; set; }
	}

	public enum KeyCode { None = 0, Return = 13, Escape = 27, Space = 32 }

	/// <summary>Keys pressed this frame; a tap reaches only the GUI's buttons.</summary>
	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => PlayerLoop.keys.Contains(key);
		public static bool anyKeyDown => PlayerLoop.keys.Count > 0;
	}
}
