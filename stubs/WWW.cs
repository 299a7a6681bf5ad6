// Stand-in for Unity's UnityEngine.WWW: a real HTTP GET through HttpClient (which follows the usual
// proxy settings), done in the background; the texture is decoded with StbImageSharp.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using StbImageSharp;

namespace UnityEngine
{
	public class WWW
	{
		readonly Task<byte[]> download;
		string failure;

		public WWW(string url) { download = Get(url); }

		async Task<byte[]> Get(string url)
		{
			try
			{
				using (var client = new HttpClient())
				{
					var response = await client.GetAsync(url);
					if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
					return await response.Content.ReadAsByteArrayAsync();
				}
			}
			catch (Exception e)
			{
				failure = e.Message;
				return new byte[0];
			}
		}

		public bool isDone { get { return download.IsCompleted; } }
		/// <summary>Null until done and on success; else what went wrong.</summary>
		public string error { get { return isDone ? failure : null; } }
		public byte[] bytes { get { return isDone ? download.Result : new byte[0]; } }

		/// <summary>The downloaded image, rows from the bottom as in Unity; 8x8 when it is not one.</summary>
		public Texture2D texture
		{
			get
			{
				ImageResult image;
				try { image = ImageResult.FromMemory(bytes, ColorComponents.RedGreenBlueAlpha); }
				catch (Exception) { return new Texture2D(8, 8); }
				var tex = new Texture2D(image.Width, image.Height);
				var pixels = new Color[image.Width * image.Height];
				for (int y = 0; y < image.Height; y++)
					for (int x = 0; x < image.Width; x++)
					{
						int i = ((image.Height - 1 - y) * image.Width + x) * 4;
						pixels[y * image.Width + x] = new Color(image.Data[i] / 255f, image.Data[i + 1] / 255f, image.Data[i + 2] / 255f, image.Data[i + 3] / 255f);
					}
				tex.SetPixels(pixels);
				return tex;
			}
		}
	}
}
