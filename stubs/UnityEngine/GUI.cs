// Stand-in for the engine: the immediate-mode GUI, GUI textures and texts. Nothing is drawn; the host reads what was asked for.
using System;

namespace UnityEngine
{
	public class GUISkin
	{
	}

	public class GUIStyle
	{
		public int fontSize { get; set; }
	}

	public class GUIContent
	{
		internal readonly string tooltip;

		public GUIContent(string text, string tooltip) { this.tooltip = tooltip; }
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; }

		/// <summary>The tooltip of the button under the host's pointer in this OnGUI pass.</summary>
		public static string tooltip { get; set; } = "";

		public static void Label(Rect position, string text) { Label(position, text, null); }

		public static void Label(Rect position, string text, GUIStyle style) { Engine.Labels.Add(new Engine.Label(position, text, style)); }

		public static bool Button(Rect position, string text) { return Button(position, new GUIContent(text, "")); }

		/// <summary>True when the host's click of this frame falls inside the rect.</summary>
		public static bool Button(Rect position, GUIContent content)
		{
			if (Engine.Pointer is Vector2 pointer && position.Contains(pointer)) tooltip = content.tooltip;
			return Engine.Click is Vector2 click && position.Contains(click);
		}
	}

	public class GUIText : Behaviour
	{
		public int fontSize { get; set; }
	}

	public class GUITexture : Behaviour
	{
		/// <summary>
		/// True when the screen point falls on the texture: its transform's position is the centre
		/// in viewport units and its localScale the size, both scaled by the screen.
		/// </summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 centre = transform.position, size = transform.localScale;
			return Math.Abs(screenPosition.x - centre.x * Screen.width) <= size.x * Screen.width / 2
				&& Math.Abs(screenPosition.y - centre.y * Screen.height) <= size.y * Screen.height / 2;
		}
	}

	public static class Screen
	{
		public static int width { get { return Engine.ScreenWidth; } }
		public static int height { get { return Engine.ScreenHeight; } }
	}
}
