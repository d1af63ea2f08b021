// Stand-in for the game's ranking server: a plain HTTP program on localhost. POST /ranking with a JSON entry
// (name, score, platform) keeps it in memory and answers 200 with it; an entry without a name gets 400.
// Start: dotnet run --project stubs/RankingServer [port]   (port 5080 by default)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

public class RankingServer
{
	public readonly List<JsonElement> entries = new List<JsonElement>();
	readonly HttpListener listener = new HttpListener();

	public RankingServer(int port)
	{
		listener.Prefixes.Add("http://localhost:" + port + "/");
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	public void Stop() { listener.Close(); }

	void Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try { context = listener.GetContext(); } catch (Exception) { return; }
			string answer = "";
			context.Response.StatusCode = 404;
			if (context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath == "/ranking")
			{
				answer = new StreamReader(context.Request.InputStream).ReadToEnd();
				JsonElement name;
				JsonElement entry = default(JsonElement);
				try { entry = JsonDocument.Parse(answer).RootElement; } catch (JsonException) { }
				if (entry.ValueKind == JsonValueKind.Object && entry.TryGetProperty("name", out name) && name.ValueKind == JsonValueKind.String && name.GetString() != "")
				{
					lock (entries) entries.Add(entry);
					context.Response.StatusCode = 200;
				}
				else context.Response.StatusCode = 400;
			}
			byte[] body = Encoding.UTF8.GetBytes(answer);
			context.Response.ContentType = "application/json";
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}

	static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
		new RankingServer(port);
		Console.WriteLine("ranking server on http://localhost:" + port + "/ranking");
		Thread.Sleep(Timeout.Infinite);
	}
}
