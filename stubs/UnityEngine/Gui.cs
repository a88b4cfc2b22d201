// A plain stand-in for the game engine's API (Unity 4), written for this project so the scripts
// can run without the engine: GUI textures, textures, fonts and the immediate GUI. There is no
// art: Resources.Load gives a blank placeholder texture.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		/// <summary>In screen pixels from the bottom left: the world position as a fraction of the screen, plus the inset.</summary>
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	/// <summary>Pixels run row by row from the bottom row up, as the engine keeps them.</summary>
	public class Texture2D : Texture
	{
		Color[] pixels;
		public Texture2D(int width, int height)
		{
			pixels = new Color[width * height];
			this.width = width;
			this.height = height;
		}
		public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
		public Color[] GetPixels() { return (Color[])pixels.Clone(); }
	}

	public class Font : Object { }

	public static class Resources
	{
		static readonly Dictionary<string, Texture2D> loaded = new Dictionary<string, Texture2D>();

		/// <summary>A blank 1x1 white Texture2D named as asked, the same one for the same name.</summary>
		public static Object Load(string path)
		{
			Texture2D t;
			if (loaded.TryGetValue(path, out t)) return t;
			t = new Texture2D(1, 1) { name = path };
			t.SetPixel(0, 0, Color.white);
			return loaded[path] = t;
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public RectOffset padding = new RectOffset();
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public Font font;
	}

	/// <summary>Rects start top left. What is drawn in a frame is kept for the host (Host.Drawn).</summary>
	public static class GUI
	{
		/// <summary>True in the frame of a press inside the rect.</summary>
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Draw("Button", position, image == null ? "" : image.name);
			Vector3 m = Input.mousePosition;
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(m.x, Screen.height - m.y));
		}

		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, text); }

		static void Draw(string kind, Rect r, string what)
		{
			Host.drawing.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1:0.##},{2:0.##},{3:0.##},{4:0.##} {5}", kind, r.x, r.y, r.width, r.height, what));
		}
	}
}
