// Test helper: an HTTP server on 127.0.0.1 that answers one path with a status and body (404
// elsewhere) and records each request it gets as "path?body". It stops when disposed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public sealed class Server : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	readonly List<string> requests = new List<string>();
	readonly int port;

	public Server(string path = null, string body = "", int status = 200)
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Task.Run(() =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); } catch (Exception) { return; }
				string request = context.Request.Url.AbsolutePath;
				lock (requests) requests.Add(request + "?" + new StreamReader(context.Request.InputStream).ReadToEnd());
				byte[] bytes = Encoding.UTF8.GetBytes(request == path ? body : "");
				context.Response.StatusCode = request == path ? status : 404;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		});
	}

	/// <summary>Points the game's addresses that start with prefix at this server; the others stay closed.</summary>
	public void Use(string prefix = "https://settings.example")
	{
		Environment.SetEnvironmentVariable("WWW_REDIRECT", prefix + "=http://127.0.0.1:" + port + "," + Play.NoServers);
	}

	/// <summary>Every request so far, as "path?body".</summary>
	public string[] Requests { get { lock (requests) return requests.ToArray(); } }

	public void Dispose() { listener.Close(); }
}
