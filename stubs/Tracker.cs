// Stand-in for the analytics server, for the example and the tests: an HttpListener on 127.0.0.1
// that answers each request 200 with an empty body and keeps its raw URL and User-Agent.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

internal sealed class Tracker : IDisposable
{
	private readonly HttpListener listener = new HttpListener();
	private readonly List<(string Url, string UserAgent)> hits = new List<(string Url, string UserAgent)>();
	public readonly string Address;
	/// <summary>
	/// Listens on the given port, or on a free one for port 0.
	/// </summary>
	public Tracker(int port = 0)
	{
		if (port == 0)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
		}
		this.Address = "http://127.0.0.1:" + port + "/";
		this.listener.Prefixes.Add(this.Address);
		this.listener.Start();
		new Thread(this.Serve) { IsBackground = true }.Start();
	}
	private void Serve()
	{
		try
		{
			while (true)
			{
				HttpListenerContext context = this.listener.GetContext();
				lock (this.hits)
				{
					this.hits.Add((context.Request.RawUrl, context.Request.UserAgent));
					Monitor.PulseAll(this.hits);
				}
				context.Response.StatusCode = 200;
				context.Response.Close();
			}
		}
		catch (Exception)
		{
		}
	}
	/// <summary>
	/// Waits up to ten seconds for count hits, and returns the hits got so far.
	/// </summary>
	public List<(string Url, string UserAgent)> Wait(int count)
	{
		DateTime end = DateTime.UtcNow.AddSeconds(10.0);
		lock (this.hits)
		{
			while (this.hits.Count < count && DateTime.UtcNow < end)
			{
				Monitor.Wait(this.hits, 100);
			}
			return new List<(string Url, string UserAgent)>(this.hits);
		}
	}
	public void Dispose()
	{
		this.listener.Close();
	}
}
