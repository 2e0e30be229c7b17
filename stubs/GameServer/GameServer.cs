// A plain stand-in for the game's web server on port 999: /addTypeNum.php counts each posted
// uploadType and prints it with its count; other pages, /checkUpdate.php too, answer the version.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

public static class GameServer
{
	public static Dictionary<string, int> counts = new Dictionary<string, int>();

	public static void Main(string[] args)
	{
		GameServer.Start(args[0]);
		Thread.Sleep(Timeout.Infinite);
	}

	public static void Start(string version)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://+:999/");
		listener.Start();
		new Thread(() =>
		{
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				string reply = version;
				if (context.Request.Url.AbsolutePath == "/addTypeNum.php")
				{
					string type = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd())["uploadType"];
					GameServer.counts[type] = GameServer.counts.GetValueOrDefault(type) + 1;
					reply = type + " " + GameServer.counts[type];
					Console.WriteLine(reply);
				}
				context.Response.Close(Encoding.UTF8.GetBytes(reply), false);
			}
		}) { IsBackground = true }.Start();
	}
}
