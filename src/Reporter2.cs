/*
 * Sends usage reports as HTTP GET requests built from report data. Each public Report method
 * copies its arguments into a small job object and runs that job on a new thread. The jobs go
 * through SendNavigation or SendEvent, which build a data dictionary that ReportData or
 * ReportEventData turn into a URL. When queueing is on, the URL joins the base class's reportQueue
 * and SendReportsInQueue may start a flush thread; otherwise a job thread sends it at once. Static
 * state is shared across instances: the Random used in each URL, and counterLock, which guards the
 * visit counter files in the cache directory.
 */
using Ixledor.Analytics;
using Ixledor.Library;
using Ixledor.Library.Threading;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading;
using System.Web;

internal sealed partial class Reporter2 : Reporter
{
	/// <summary>
	/// Native call that picks the interface Windows would use to reach an IPv4 address;
	/// GetBestInterfaceSpeed relies on it to find which adapter to measure.
	/// </summary>
	[DllImport("iphlpapi.dll", EntryPoint = "GetBestInterface", SetLastError = true)]
	private static extern int GetBestInterface(uint destinationAddress, out uint interfaceIndex);
	public Reporter2()
	{
	}
	public Reporter2(bool queue) : base(queue)
	{
	}
	public Reporter2(string utmCode) : base(utmCode)
	{
	}
	public Reporter2(string utmCode, bool queue) : base(utmCode, queue)
	{
	}
	/// <summary>
	/// Threshold for GetBestInterfaceSpeed's result, which is in units of 1,048,576 bits per
	/// second, so 0.5 means 524,288 bits per second.
	/// </summary>
	private static double minimumSpeed = 0.5;
	private static Random random = new Random();
	private static object counterLock = new object();
	/// <summary>
	/// Lets only one SendQueuedReports run at a time for this instance.
	/// </summary>
	private readonly object flushLock = new object();
	public override void ReportDispatchEvent(string category, string action, int? value)
	{
		Reporter2.DispatchEventJob job = new Reporter2.DispatchEventJob();
		job.reporter = this;
		job.category = category;
		job.action = action;
		job.value = value;
		// A failure to start the thread is swallowed, so reporting never throws into the caller,
		// and the job itself also catches everything.
		try
		{
			new Thread(new ThreadStart(job.Execute)).Start();
		}
		catch (Exception)
		{
		}
	}
	public override void ReportDispatchPage(string pagePath, string pageTitle, string pageKey)
	{
		Reporter2.DispatchPageJob job = new Reporter2.DispatchPageJob();
		job.reporter = this;
		job.pagePath = pagePath;
		job.pageTitle = pageTitle;
		job.pageKey = pageKey;
		try
		{
			new Thread(new ThreadStart(job.Execute)).Start();
		}
		catch (Exception)
		{
		}
	}
	public override void ReportDispatchPage(string path)
	{
		Reporter2.DispatchPathJob job = new Reporter2.DispatchPathJob();
		job.reporter = this;
		job.path = path;
		try
		{
			new Thread(new ThreadStart(job.Execute)).Start();
		}
		catch (Exception)
		{
		}
	}
	/// <summary>
	/// Starts two threads, the second on the shared SharedThreadHolder instance; unlike the other
	/// Report methods, a failure to start either thread is not caught here.
	/// </summary>
	public override void _ReportHotspotInit(string hotspotName)
	{
		new Thread(new ThreadStart(new Reporter2.HotspotInitJob
		{
			reporter = this,
			hotspotName = hotspotName
		}.boo)).Start();
		new Thread(new ThreadStart(Reporter2.SharedThreadHolder.Instance.boi)).Start();
	}
	public override void ReportNavigation(string url, string title, string referrer, Dictionary<string, string> parameters, Reporter.ReportSource source)
	{
		Reporter2.NavigationJob job = new Reporter2.NavigationJob();
		job.reporter = this;
		job.url = url;
		job.title = title;
		job.referrer = referrer;
		job.parameters = parameters;
		job.source = source;
		try
		{
			new Thread(new ThreadStart(job.bpa)).Start();
		}
		catch (Exception)
		{
		}
	}
	public override void ReportNavigation(string url, Dictionary<string, string> parameters, Reporter.ReportSource source)
	{
		Reporter2.BasicNavigationJob job = new Reporter2.BasicNavigationJob();
		job.reporter = this;
		job.url = url;
		job.parameters = parameters;
		job.source = source;
		try
		{
			new Thread(new ThreadStart(job.bps)).Start();
		}
		catch (Exception)
		{
		}
	}
	public override void ReportEvent(string category, string action, string label, int? value, Dictionary<string, string> parameters, Reporter.ReportSource source)
	{
		Reporter2.EventJob job = new Reporter2.EventJob();
		job.reporter = this;
		job.category = category;
		job.action = action;
		job.label = label;
		job.value = value;
		job.parameters = parameters;
		job.source = source;
		try
		{
			new Thread(new ThreadStart(job.bpn)).Start();
		}
		catch (Exception)
		{
		}
	}
	public override void ReportVariable(string name, string category, string label, Dictionary<string, string> parameters, Reporter.ReportSource source)
	{
		Reporter2.VariableJob job = new Reporter2.VariableJob();
		job.reporter = this;
		job.name = name;
		job.category = category;
		job.label = label;
		job.parameters = parameters;
		job.source = source;
		try
		{
			new Thread(new ThreadStart(job.bqc)).Start();
		}
		catch (Exception)
		{
		}
	}
	private string GetSourceName(Reporter.ReportSource source)
	{
		// Unknown source values fall back to the APPLICATION name, so ReportData also gives them
		// the APPLICATION visit counter.
		switch (source)
		{
		case Reporter.ReportSource.APPLICATION:
			return Strings.act(-1212912235);
		case Reporter.ReportSource.INSTALLER:
			return Strings.act(-1212912249);
		case Reporter.ReportSource.DISPATCH:
			return Strings.act(-1212912207);
		default:
			return Strings.act(-1212912235);
		}
	}
	private void SendNavigation(string page, string title, string label, Dictionary<string, string> parameters, Reporter.ReportSource source)
	{
		// Joins the three parts into a single title with one constant separator; unlike in
		// SendEvent, the parts are not escaped here.
		this.SendNavigation(page + Strings.act(-1212912275) + title + Strings.act(-1212912275) + label, parameters, source);
	}
	private void SendNavigation(string title, Dictionary<string, string> parameters, Reporter.ReportSource source)
	{
		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add(Strings.act(-1212912212), this.GetSourceName(source));
		// The title goes URL-encoded, as SendEvent's does, since ReportData decodes it.
		data.Add(Strings.act(-1212912176), HttpUtility.UrlEncode(title));
		data.Add(Strings.act(-1212912165), Strings.act(-1212912178));
		this.ReportData(GetTrackerName(source), data, parameters);
	}
	private void SendEvent(string category, string action, string label, int? value, Dictionary<string, string> parameters, Reporter.ReportSource source)
	{
		Dictionary<string, object> data = new Dictionary<string, object>();
		data.Add(Strings.act(-1212912212), this.GetSourceName(source));
		// The description wraps the escaped category, action and optional label between fixed
		// opening and closing strings, and adds a second segment holding the number only when
		// value is set.
		string description = Strings.act(-1212912137) + this.EscapeValue(category) + Strings.act(-1212914276) + this.EscapeValue(action);
		if (label != null)
		{
			description = description + Strings.act(-1212914276) + this.EscapeValue(label);
		}
		description += Strings.act(-1212912136);
		if (value.HasValue)
		{
			description = description + Strings.act(-1212912160) + value.Value.ToString() + Strings.act(-1212912136);
		}
		data.Add(Strings.act(-1212912152), description);
		// A null label escapes to null, which string concatenation treats as empty, so the title
		// then ends in a bare separator.
		data.Add(Strings.act(-1212912176), this.EscapeValue(category) + Strings.act(-1212912275) + this.EscapeValue(action) + Strings.act(-1212912275) + this.EscapeValue(label));
		data.Add(Strings.act(-1212912165), Strings.act(-1212912178));
		this.ReportEventData(GetTrackerName(source), data, parameters);
	}
	private string EscapeValue(string value)
	{
		try
		{
			if (value == null)
			{
				return null;
			}
			// Parentheses become square brackets and every occurrence of the field separator is
			// removed, so an escaped value cannot add separators to a joined title; any exception
			// yields null.
			return HttpUtility.UrlEncode(value.Replace('(', '[').Replace(')', ']').Replace(Strings.act(-1212912275), string.Empty));
		}
		catch (Exception)
		{
			return null;
		}
	}
	private static bool IsEmpty(string value)
	{
		// Treats null, the empty string and one fixed string constant alike.
		return value == null || Strings.act(-1212912109) == value || string.Empty == value;
	}
	private static string GetRandomNumber()
	{
		// Next(int.MaxValue) yields 0 to int.MaxValue - 1, so the value is never negative. Random is
		// not thread-safe, and reports build their URLs on their own threads.
		using (new SmartLock("GetRandomNumber", Reporter2.random))
		{
			return Reporter2.random.Next(int.MaxValue).ToString();
		}
	}
	protected override void SendReportsInQueue()
	{
		// Expired reports are dropped before the speed check, so they are removed even when no
		// flush starts.
		this.RemoveExpiredReports();
		double speed = Reporter2.GetBestInterfaceSpeed();
		// Zero means the speed could not be found, and the flush still runs; a known speed must
		// reach minimumSpeed. For example, a 256 kbit/s link gives 256000 / 1048576 ≈ 0.24 and is
		// skipped, while 100 Mbit/s gives about 95.4 and is sent.
		if (speed == 0.0 || speed >= Reporter2.minimumSpeed)
		{
			new Thread(new ThreadStart(this.SendQueuedReports)).Start();
		}
	}
	private static double GetBestInterfaceSpeed()
	{
		try
		{
			uint interfaceIndex;
			// BitConverter reads the address bytes in machine order, which on little-endian
			// systems keeps them in the network byte order GetBestInterface expects.
			Reporter2.GetBestInterface(BitConverter.ToUInt32(IPAddress.Parse(Strings.act(-1212912101)).GetAddressBytes(), 0), out interfaceIndex);
			NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
			for (int i = 0; i < allNetworkInterfaces.Length; i++)
			{
				NetworkInterface networkInterface = allNetworkInterfaces[i];
				// An interface whose properties cannot be read is skipped, and the search goes on
				// with the next one.
				try
				{
					IPv4InterfaceProperties ipv4Properties = networkInterface.GetIPProperties().GetIPv4Properties();
					if (ipv4Properties != null && ipv4Properties.Index == interfaceIndex)
					{
						try
						{
							// NetworkInterface.Speed is in bits per second, and dividing by
							// 1048576 puts it in the unit that minimumSpeed uses.
							return networkInterface.Speed / 1048576.0;
						}
						catch (Exception)
						{
							return 0.0;
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}
		catch (Exception)
		{
		}
		return 0.0;
	}
	private void WriteCounter(int count, string counterName)
	{
		try
		{
			// The file is overwritten rather than appended to, so it holds only the latest count;
			// a failed write is ignored and leaves the old value.
			using (new SmartLock(Strings.act(-1212912119), Reporter2.counterLock))
			using (StreamWriter streamWriter = new StreamWriter(Directories.Cache(Product.aez) + Strings.act(-1212912044) + counterName + Strings.act(-1212912060), false))
			{
				streamWriter.Write(count.ToString());
			}
		}
		catch (Exception)
		{
		}
	}
	private int ReadCounter(string counterName)
	{
		try
		{
			using (new SmartLock(Strings.act(-1212912049), Reporter2.counterLock))
			{
				string path = Directories.Cache(Product.aez) + Strings.act(-1212912044) + counterName + Strings.act(-1212912060);
				int result = 0;
				// A stored 7 returns 7, while a missing file, an unparsable first line or any
				// error returns 1.
				if (File.Exists(path))
				{
					using (StreamReader streamReader = new StreamReader(path))
					{
						if (int.TryParse(streamReader.ReadLine(), out result))
						{
							return result;
						}
						return 1;
					}
				}
			}
		}
		catch (Exception)
		{
		}
		return 1;
	}
	private void SendRequest(string url, string browser)
	{
		try
		{
			// The response is disposed unread, because only success or failure matters.
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url + Strings.act(-1212912022));
			httpWebRequest.UserAgent = this.GetUserAgent(browser);
			using (httpWebRequest.GetResponse())
			{
			}
		}
		catch (Exception)
		{
			// Any failure becomes a plain Exception with a fixed message, and SendQueuedReports
			// relies on this to stop flushing and keep the report queued.
			throw new Exception(Strings.act(-1212911995));
		}
	}
	private void ReportData(string tracker, Dictionary<string, object> data, Dictionary<string, string> parameters)
	{
		Reporter2.LegacyReportJob job = new Reporter2.LegacyReportJob();
		job.reporter = this;
		string title;
		// The title arrives URL-encoded and is decoded here, then encoded again where it goes into
		// the URL.
		if (Reporter2.IsEmpty(title = (string)data[Strings.act(-1212912176)]))
		{
			title = string.Empty;
		}
		else
		{
			title = HttpUtility.UrlDecode(title);
		}
		string source = (string)data[Strings.act(-1212912212)];
		string userHash = Math.Abs(this.uuid.GetHashCode()).ToString();
		// The campaign comes from a value under a LocalMachine registry key whose path ends in
		// Product.aez, with a fixed fallback when the value is missing or empty.
		string campaign = Ixledor.Library.Registry.ReadString(RegistryHive.LocalMachine, Strings.act(-1212912499) + Product.aez, Strings.act(-1212912438));
		if (string.IsNullOrEmpty(campaign))
		{
			campaign = Strings.act(-1212911955);
		}
		// DISPATCH and APPLICATION keep separate visit counters, and other sources always send 1.
		// With no counter file, ReadCounter gives 1, so the first report sends 2 and stores 2. The
		// lock is held from the read to the end of the report, so reports on other threads cannot
		// take the same count.
		using SmartLock counterSmartLock = new SmartLock("ReportData", Reporter2.counterLock);
		int visitCount = 1;
		if (source == Strings.act(-1212912207))
		{
			visitCount = this.ReadCounter(Strings.act(-1212911906)) + 1;
		}
		else
		{
			if (source == Strings.act(-1212912235))
			{
				visitCount = this.ReadCounter(Strings.act(-1212911923)) + 1;
			}
		}
		string visitPart = string.Concat(new object[]
		{
			Strings.act(-1212911881),
			userHash,
			Strings.act(-1212911901),
			visitCount,
			Strings.act(-1212911869)
		});
		string campaignPart = Strings.act(-1212911819) + campaign + Strings.act(-1212911783) + HttpUtility.UrlEncode(title) + Strings.act(-1212911869);
		// The URL holds, in order, a random number, the tracker, the title, the source, the visit
		// part with the user hash and count, the campaign part with the title again, and the
		// current culture's two-letter language.
		job.requestUrl = Strings.act(-1212911714) + Strings.act(-1212911698) + Reporter2.GetRandomNumber() + Strings.act(-1212911673) + HttpUtility.UrlEncode(tracker) + Strings.act(-1212911627) + HttpUtility.UrlEncode(title) + Strings.act(-1212911622) + source + Strings.act(-1212911640) + visitPart + campaignPart + Strings.act(-1212913634) + CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
		// The counter is stored only after the URL is built, still under the lock taken above.
		if (source == Strings.act(-1212912207))
		{
			this.WriteCounter(visitCount, Strings.act(-1212911906));
		}
		else
		{
			if (source == Strings.act(-1212912235))
			{
				this.WriteCounter(visitCount, Strings.act(-1212911923));
			}
		}
		// With queueing on, the URL is sent by the flush thread, if SendReportsInQueue starts one;
		// otherwise a new thread running the job sends it.
		if (this.queue)
		{
			this.AddToReportQueue(job.requestUrl);
			this.SendReportsInQueue();
			return;
		}
		new Thread(new ThreadStart(job.bqf)).Start();
	}
	private void ReportEventData(string tracker, Dictionary<string, object> data, Dictionary<string, string> parameters)
	{
		Reporter2.BrowserReportJob job = new Reporter2.BrowserReportJob();
		job.reporter = this;
		string title;
		if (Reporter2.IsEmpty(title = (string)data[Strings.act(-1212912176)]))
		{
			title = string.Empty;
		}
		else
		{
			title = HttpUtility.UrlDecode(title);
		}
		string description;
		if (Reporter2.IsEmpty(description = (string)data[Strings.act(-1212912152)]))
		{
			description = string.Empty;
		}
		else
		{
			description = HttpUtility.UrlDecode(description);
		}
		string source = (string)data[Strings.act(-1212912212)];
		string userHash = Math.Abs(this.uuid.GetHashCode()).ToString();
		string campaign = Ixledor.Library.Registry.ReadString(RegistryHive.LocalMachine, Strings.act(-1212912499) + Product.aez, Strings.act(-1212912438));
		if (string.IsNullOrEmpty(campaign))
		{
			campaign = Strings.act(-1212911955);
		}
		// Unlike ReportData, this method neither reads nor writes a visit counter, so the visit
		// part carries only the user hash.
		string visitPart = Strings.act(-1212911881) + userHash + Strings.act(-1212913652);
		string campaignPart = Strings.act(-1212911819) + campaign + Strings.act(-1212911783) + HttpUtility.UrlEncode(title) + Strings.act(-1212911869);
		// The decoded description, encoded again, takes the place the title has in ReportData's
		// URL, while the title still goes into the campaign part.
		job.requestUrl = Strings.act(-1212911714) + Strings.act(-1212911698) + Reporter2.GetRandomNumber() + Strings.act(-1212911673) + HttpUtility.UrlEncode(tracker) + Strings.act(-1212913628) + HttpUtility.UrlEncode(description) + Strings.act(-1212911622) + source + Strings.act(-1212911640) + visitPart + campaignPart + Strings.act(-1212913634) + CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
		if (this.queue)
		{
			this.AddToReportQueue(job.requestUrl);
			this.SendReportsInQueue();
			return;
		}
		new Thread(new ThreadStart(job.Execute)).Start();
	}
	private string GetUserAgent(string browser)
	{
		OperatingSystem osVersion = Environment.OSVersion;
		Version version = osVersion.Version;
		string platform = string.Empty;
		// The platform part names the Windows family and adds the major and minor version numbers,
		// such as 6 and 1 for version 6.1, joined by fixed separators; other platforms get one
		// fixed string.
		if (osVersion.Platform == PlatformID.Win32Windows)
		{
			platform = Strings.act(-1212913572);
			platform = string.Concat(new object[]
			{
				platform,
				Strings.act(-1212912380),
				version.Major,
				Strings.act(-1212915407),
				version.Minor
			});
		}
		else
		{
			if (osVersion.Platform == PlatformID.Win32NT)
			{
				platform = Strings.act(-1212913598);
				platform = string.Concat(new object[]
				{
					platform,
					Strings.act(-1212912380),
					version.Major,
					Strings.act(-1212915407),
					version.Minor
				});
			}
			else
			{
				platform = Strings.act(-1212913549);
			}
		}
		// The service-pack segment appears only when OSVersion reports one, and
		// Environment.Version adds the runtime version.
		return string.Concat(new object[]
		{
			browser,
			Strings.act(-1212912275),
			Host.brl().brp(),
			Strings.act(-1212913556),
			platform,
			Strings.act(-1212913515),
			string.IsNullOrEmpty(osVersion.ServicePack) ? string.Empty : (Strings.act(-1212912380) + osVersion.ServicePack + Strings.act(-1212913515)),
			Strings.act(-1212913507),
			Environment.Version,
			Strings.act(-1212912136)
		});
	}
	private static string GetTrackerName(Reporter.ReportSource source)
	{
		// Only DISPATCH has its own tracker; APPLICATION, INSTALLER and any other value share one.
		switch (source)
		{
		case Reporter.ReportSource.APPLICATION:
			return Strings.act(-1212913501);
		case Reporter.ReportSource.INSTALLER:
			return Strings.act(-1212913501);
		case Reporter.ReportSource.DISPATCH:
			return Strings.act(-1212913522);
		default:
			return Strings.act(-1212913501);
		}
	}
	/// <summary>
	/// The head item is read under the lock, but the request is made outside it, so other threads
	/// can queue reports during a slow send. One flush runs at a time, so no report is sent twice.
	/// </summary>
	private void SendQueuedReports()
	{
		using SmartLock flushSmartLock = new SmartLock("SendQueuedReports", this.flushLock);
		try
		{
			// Count is read outside the lock, so the head is fetched again under it, and a null
			// result ends the loop.
			while (this.reportQueue.Count > 0)
			{
				ReportElement reportElement = null;
				using (new SmartLock(Strings.act(-1212913470), this.reportQueue))
				{
					if (this.reportQueue.Count > 0)
					{
						reportElement = this.reportQueue[0];
					}
				}
				if (reportElement == null)
				{
					break;
				}
				try
				{
					this.SendRequest(reportElement.url, reportElement.browser);
					using (new SmartLock(Strings.act(-1212913436), this.reportQueue))
					{
						// The item is removed only after a successful send, and removal is by
						// reference, so reports queued in the meantime stay in the queue.
						this.reportQueue.Remove(reportElement);
					}
				}
				catch (Exception)
				{
					// A failed send ends this flush and leaves the item at the head, where a later
					// flush will retry it.
					break;
				}
			}
			// The queue is saved whether the loop emptied it or stopped on a failure, and errors
			// while saving are swallowed too.
			this.serializeToXml();
		}
		catch (Exception)
		{
		}
	}
	private sealed partial class SharedThreadHolder
	{
		/// <summary>
		/// Single shared instance whose boi method _ReportHotspotInit runs on its own thread.
		/// </summary>
		public static readonly Reporter2.SharedThreadHolder Instance = new Reporter2.SharedThreadHolder();
		public SharedThreadHolder()
		{
		}
	}
	private sealed class BrowserReportJob
	{
		public string requestUrl;
		public Reporter2 reporter;
		public BrowserReportJob()
		{
		}
		internal void Execute()
		{
			try
			{
				// currentBrowser is read when the job runs rather than when it was created, and
				// any send failure is ignored.
				this.reporter.SendRequest(this.requestUrl, this.reporter.currentBrowser);
			}
			catch (Exception)
			{
			}
		}
	}
	private sealed class DispatchEventJob
	{
		public string category;
		public string action;
		public int? value;
		public Reporter2 reporter;
		public DispatchEventJob()
		{
		}
		internal void Execute()
		{
			try
			{
				// The arguments shift by one: the category becomes a fixed prefix plus
				// Host.brl().brp(), the caller's category becomes the action, and the caller's
				// action becomes the label.
				this.reporter.SendEvent(Strings.act(-1212912258) + Host.brl().brp(), this.category, this.action, this.value, null, Reporter.ReportSource.DISPATCH);
			}
			catch (Exception)
			{
			}
		}
	}
	private sealed partial class NavigationJob
	{
		/// <summary>
		/// Field-only holder that ReportNavigation fills in completely before starting the thread
		/// that uses it.
		/// </summary>
		public string url;
		public string title;
		public string referrer;
		public Dictionary<string, string> parameters;
		public Reporter.ReportSource source;
		public Reporter2 reporter;
		public NavigationJob()
		{
		}
	}
	private sealed class DispatchPageJob
	{
		public string pagePath;
		public string pageTitle;
		public string pageKey;
		public Reporter2 reporter;
		public DispatchPageJob()
		{
		}
		internal void Execute()
		{
			try
			{
				// Page, title and label are passed separately and joined by SendNavigation, and
				// the label appends the reporter's uuid to pageKey.
				this.reporter.SendNavigation(Strings.act(-1212912258) + Host.brl().brp() + Strings.act(-1212912275) + this.pagePath, this.pageTitle, this.pageKey + Strings.act(-1212912275) + this.reporter.uuid, null, Reporter.ReportSource.DISPATCH);
			}
			catch (Exception)
			{
			}
		}
	}
	private sealed partial class EventJob
	{
		public string category;
		public string action;
		public string label;
		public int? value;
		public Dictionary<string, string> parameters;
		public Reporter.ReportSource source;
		public Reporter2 reporter;
		public EventJob()
		{
		}
	}
	private sealed partial class BasicNavigationJob
	{
		public string url;
		public Dictionary<string, string> parameters;
		public Reporter.ReportSource source;
		public Reporter2 reporter;
		public BasicNavigationJob()
		{
		}
	}
	private sealed class DispatchPathJob
	{
		public string path;
		public Reporter2 reporter;
		public DispatchPathJob()
		{
		}
		internal void Execute()
		{
			try
			{
				// Builds the whole title at once, with the same prefix, host value, separator and
				// uuid as DispatchPageJob but with no page title.
				this.reporter.SendNavigation(Strings.act(-1212912258) + Host.brl().brp() + Strings.act(-1212912275) + this.path + Strings.act(-1212912275) + this.reporter.uuid, null, Reporter.ReportSource.DISPATCH);
			}
			catch (Exception)
			{
			}
		}
	}
	private sealed partial class VariableJob
	{
		public string name;
		public string category;
		public string label;
		public Dictionary<string, string> parameters;
		public Reporter.ReportSource source;
		public Reporter2 reporter;
		public VariableJob()
		{
		}
	}
	private sealed partial class LegacyReportJob
	{
		/// <summary>
		/// Holds the URL that ReportData built; ReportData runs this job's bqf on a new thread when
		/// queueing is off.
		/// </summary>
		public string requestUrl;
		public Reporter2 reporter;
		public LegacyReportJob()
		{
		}
	}
	private sealed partial class HotspotInitJob
	{
		public string hotspotName;
		public Reporter2 reporter;
	}
}
