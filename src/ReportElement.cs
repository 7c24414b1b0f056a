using System;

namespace Ixledor.Analytics
{
	/// <summary>
	/// One queued report, saved with XmlSerializer.
	/// </summary>
	public class ReportElement
	{
		public string url;
		public string browser;
		public DateTime time;
		public ReportElement()
		{
		}
	}
}
