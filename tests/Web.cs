// A local HTTP server that every WWW download of the tests reaches through HttpClient's proxy
// setting, so that no test goes to the internet: it answers each GET with a 2x2 BMP image, or with
// 404 while Fail is set.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class Web
{
	static TcpListener listener;
	public static volatile bool Fail;

	public static void Start()
	{
		Fail = false;
		if (listener != null) return;
		listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		Task.Run(async () =>
		{
			while (true)
			{
				var client = await listener.AcceptTcpClientAsync();
				_ = Task.Run(() => Answer(client));
			}
		});
	}

	static void Answer(TcpClient client)
	{
		using (client)
		using (var stream = client.GetStream())
		{
			var reader = new StreamReader(stream, Encoding.ASCII);
			while (!string.IsNullOrEmpty(reader.ReadLine())) { }
			var body = Fail ? new byte[0] : Bmp();
			var head = Encoding.ASCII.GetBytes((Fail ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK") +
				"\r\nContent-Type: image/bmp\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head);
			stream.Write(body);
		}
	}

	/// <summary>A 2x2 24-bit BMP: red, green on the bottom row, blue, white on the top.</summary>
	static byte[] Bmp()
	{
		var ms = new MemoryStream();
		var w = new BinaryWriter(ms);
		w.Write((byte)'B'); w.Write((byte)'M'); w.Write(70); w.Write(0); w.Write(54);
		w.Write(40); w.Write(2); w.Write(2); w.Write((short)1); w.Write((short)24); w.Write(0); w.Write(16); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
		w.Write(new byte[] { 0, 0, 255, 0, 255, 0, 0, 0 });
		w.Write(new byte[] { 255, 0, 0, 255, 255, 255, 0, 0 });
		return ms.ToArray();
	}
}
