using Ixledor.Analytics;
using System;

/// <summary>
/// The bodies of the jobs that Reporter2 starts on their own threads. Errors are swallowed, as on
/// every reporting thread.
/// </summary>
internal sealed partial class Reporter2
{
	private sealed partial class SharedThreadHolder
	{
		/// <summary>
		/// Loads the interface list once, before the first flush asks for it.
		/// </summary>
		internal void boi()
		{
			try
			{
				Reporter2.GetBestInterfaceSpeed();
			}
			catch (Exception)
			{
			}
		}
	}
	private sealed partial class NavigationJob
	{
		internal void bpa()
		{
			try
			{
				this.reporter.SendNavigation(this.url, this.title, this.referrer, this.parameters, this.source);
			}
			catch (Exception)
			{
			}
		}
	}
	private sealed partial class BasicNavigationJob
	{
		internal void bps()
		{
			try
			{
				this.reporter.SendNavigation(this.url, this.parameters, this.source);
			}
			catch (Exception)
			{
			}
		}
	}
	private sealed partial class EventJob
	{
		internal void bpn()
		{
			try
			{
				this.reporter.SendEvent(this.category, this.action, this.label, this.value, this.parameters, this.source);
			}
			catch (Exception)
			{
			}
		}
	}
	private sealed partial class VariableJob
	{
		/// <summary>
		/// The variable goes as an event whose action is its name.
		/// </summary>
		internal void bqc()
		{
			try
			{
				this.reporter.SendEvent(this.category, this.name, this.label, null, this.parameters, this.source);
			}
			catch (Exception)
			{
			}
		}
	}
	private sealed partial class LegacyReportJob
	{
		/// <summary>
		/// The reporter's current browser is read when the job runs, as in BrowserReportJob.
		/// </summary>
		internal void bqf()
		{
			try
			{
				this.reporter.SendRequest(this.requestUrl, this.reporter.currentBrowser);
			}
			catch (Exception)
			{
			}
		}
	}
	private sealed partial class HotspotInitJob
	{
		internal void boo()
		{
			try
			{
				this.reporter.SendNavigation(this.hotspotName, null, Reporter.ReportSource.APPLICATION);
			}
			catch (Exception)
			{
			}
		}
	}
}
