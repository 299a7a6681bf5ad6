// Stand-in for the TextureScale script of Unity's community wiki (not to be had here): resizes a
// texture in place by bilinear sampling.
using UnityEngine;

public static class TextureScale
{
	/// <summary>Resizes tex to width x height; the last value is not used here.</summary>
	public static void Bilinear(Texture2D tex, int width, int height, int threads)
	{
		int w = tex.width, h = tex.height;
		var old = tex.GetPixels(0, 0, w, h);
		var pixels = new Color[width * height];
		float rx = (float)(w - 1) / width, ry = (float)(h - 1) / height;
		for (int y = 0; y < height; y++)
			for (int x = 0; x < width; x++)
			{
				float fx = x * rx, fy = y * ry;
				int x0 = (int)fx, y0 = (int)fy;
				int x1 = System.Math.Min(x0 + 1, w - 1), y1 = System.Math.Min(y0 + 1, h - 1);
				float tx = fx - x0, ty = fy - y0;
				pixels[y * width + x] = Mix(Mix(old[y0 * w + x0], old[y0 * w + x1], tx), Mix(old[y1 * w + x0], old[y1 * w + x1], tx), ty);
			}
		tex.Resize(width, height);
		tex.SetPixels(pixels);
		tex.Apply();
	}

	static Color Mix(Color a, Color b, float t)
	{
		return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
	}
}
