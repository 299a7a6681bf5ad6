// Stand-in for Unity's immediate-mode GUI (UnityEngine.GUI, GUISkin, GUIStyle) and the GUIText and
// GUITexture components: controls are recorded in Host.Drawn instead of being painted; a button
// answers the host's click inside its rect.
using System.Linq;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle { name = "label" };
		public GUIStyle button = new GUIStyle { name = "button" };
		public GUIStyle window = new GUIStyle { name = "window" };
		public GUIStyle[] customStyles = new GUIStyle[0];

		/// <summary>The built-in or custom style of that name; an unknown name logs an error.</summary>
		public GUIStyle GetStyle(string styleName)
		{
			var s = new[] { label, button, window }.Concat(customStyles).FirstOrDefault(x => x.name == styleName);
			if (s == null) Debug.LogError("Unable to find style '" + styleName + "' in skin '" + name + "'");
			return s ?? new GUIStyle();
		}
	}

	public static class GUI
	{
		static GUISkin current;
		internal static GUISkin builtIn = new GUISkin { name = "default" };
		static Vector2 offset;
		static Rect? window;
		/// <summary>The windows drawn last frame: a click inside one goes to its controls alone.</summary>
		internal static Rect[] windows = new Rect[0];

		public delegate void WindowFunction(int id);

		/// <summary>Falls back to the built-in skin when none is set, as at the start of every OnGUI.</summary>
		public static GUISkin skin { get { return current ?? builtIn; } set { current = value; } }

		internal static void Begin()
		{
			current = null;
			offset = new Vector2(0, 0);
			window = null;
		}

		static Rect Record(string kind, Rect r, string text, Texture tex, GUIStyle style)
		{
			r = new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height);
			Host.Drawn.Add(new DrawnControl { Kind = kind, Rect = r, Text = text, Texture = tex, Style = style.name, FontSize = style.fontSize, Window = window });
			return r;
		}

		static Vector2 Mouse { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }

		public static void Label(Rect position, string text) { Record("Label", position, text, null, skin.label); }
		public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, null, image, new GUIStyle()); }

		public static bool Button(Rect position, string text) { return Button(position, text, skin.button); }
		public static bool Button(Rect position, string text, string style) { return Button(position, text, skin.GetStyle(style)); }
		/// <summary>True on the click inside it, unless a button drawn before it this frame took that click.</summary>
		static bool Button(Rect position, string text, GUIStyle style)
		{
			Record("Button", position, text, null, style);
			return Input.GetMouseButtonDown(0) && Takes(Host.Drawn[^1])
				&& !Host.Drawn.Take(Host.Drawn.Count - 1).Any(c => c.Kind.EndsWith("Button") && Takes(c));
		}

		/// <summary>Under the click, and inside a window exactly when the click falls in one.</summary>
		static bool Takes(DrawnControl c)
		{
			return c.Rect.Contains(Mouse) && (c.Window?.Contains(Mouse) ?? false) == windows.Any(w => w.Contains(Mouse));
		}

		/// <summary>True on every frame the button is held down inside it.</summary>
		public static bool RepeatButton(Rect position, string text, string style)
		{
			return Record("RepeatButton", position, text, null, skin.GetStyle(style)).Contains(Mouse) && Input.GetMouseButton(0);
		}

		/// <summary>Draws the window and calls func with rects inside it; returns the rect unmoved.</summary>
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			var outerWindow = window;
			window = Record("Window", clientRect, text, null, skin.window);
			var outer = offset;
			offset = new Vector2(outer.x + clientRect.x, outer.y + clientRect.y);
			func(id);
			offset = outer;
			window = outerWindow;
			return clientRect;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
	}
}
