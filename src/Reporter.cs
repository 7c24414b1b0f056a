/*
 * Holds state shared by every reporter and lets subclasses queue report URLs. Subclasses can also
 * drop entries older than a week and save the queue as XML under the product's cache folder. Every
 * change to the queue and every save holds the monitor of the list itself through SmartLock.
 */
using Ixledor.Library;
using Ixledor.Library.Threading;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Ixledor.Analytics
{
	/// <summary>
	/// In queue mode, reports are kept in reportQueue and saved to the cache folder, and the queue
	/// that an earlier run saved is loaded, so its reports go out with the next flush.
	/// </summary>
	internal abstract class Reporter
	{
		public enum ReportSource
		{
			APPLICATION,
			INSTALLER,
			DISPATCH
		}
		/// <summary>
		/// The serializer is shared by all instances and matches the format that the tests write
		/// and read.
		/// </summary>
		private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<ReportElement>));
		public string currentBrowser;
		/// <summary>
		/// Each reporter instance gets a new id.
		/// </summary>
		protected Guid uuid = Guid.NewGuid();
		protected string utmCode;
		protected bool queue;
		protected List<ReportElement> reportQueue = new List<ReportElement>();
		protected Reporter() : this(null, false)
		{
		}
		protected Reporter(bool queue) : this(null, queue)
		{
		}
		protected Reporter(string utmCode) : this(utmCode, false)
		{
		}
		protected Reporter(string utmCode, bool queue)
		{
			this.utmCode = utmCode;
			this.queue = queue;
			// With queue mode off, the queue starts empty and nothing is read.
			if (queue)
			{
				try
				{
					// Directories.Cache creates the folder when it is missing, but a missing file
					// still throws here.
					using (FileStream stream = File.OpenRead(Reporter.QueueFile()))
					{
						// Replaces the list that serves as the lock object, which is safe only
						// because nothing can lock it yet during construction.
						this.reportQueue = (List<ReportElement>)Reporter.serializer.Deserialize(stream);
					}
				}
				catch (Exception)
				{
				}
			}
		}
		public abstract void ReportDispatchEvent(string category, string action, int? value);
		public abstract void ReportDispatchPage(string pagePath, string pageTitle, string pageKey);
		public abstract void ReportDispatchPage(string path);
		public abstract void _ReportHotspotInit(string hotspotName);
		public abstract void ReportNavigation(string url, string title, string referrer, Dictionary<string, string> parameters, Reporter.ReportSource source);
		public abstract void ReportNavigation(string url, Dictionary<string, string> parameters, Reporter.ReportSource source);
		public abstract void ReportEvent(string category, string action, string label, int? value, Dictionary<string, string> parameters, Reporter.ReportSource source);
		public abstract void ReportVariable(string name, string category, string label, Dictionary<string, string> parameters, Reporter.ReportSource source);
		protected abstract void SendReportsInQueue();
		internal static string QueueFile()
		{
			// The path is LocalApplicationData/Security/Cache/reports.xml.
			return Path.Combine(Directories.Cache(Product.aez), "reports.xml");
		}
		protected void AddToReportQueue(string url)
		{
			ReportElement element = new ReportElement();
			element.url = url;
			element.browser = this.currentBrowser;
			// UTC, so RemoveExpiredReports compares on one time scale.
			element.time = DateTime.UtcNow;
			using (new SmartLock("AddToReportQueue", this.reportQueue))
			{
				this.reportQueue.Add(element);
			}
		}
		/// <summary>
		/// Drops the reports queued more than seven days ago.
		/// </summary>
		protected void RemoveExpiredReports()
		{
			DateTime oldest = DateTime.UtcNow.AddDays(-7.0);
			using (new SmartLock("RemoveExpiredReports", this.reportQueue))
			{
				// Strict less-than: at 8 days old an entry goes, at 6 days it stays.
				// ToUniversalTime converts a time read back as local and leaves a UTC time
				// unchanged.
				this.reportQueue.RemoveAll(element => element.time.ToUniversalTime() < oldest);
			}
		}
		protected void serializeToXml()
		{
			// File.Create truncates the old file. The stream closes before the lock is released,
			// so no other thread can change the list during the write.
			using (new SmartLock("serializeToXml", this.reportQueue))
			using (FileStream stream = File.Create(Reporter.QueueFile()))
			{
				Reporter.serializer.Serialize(stream, this.reportQueue);
			}
		}
	}
}
