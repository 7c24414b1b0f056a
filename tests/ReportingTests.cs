/*
 * Runs each reporting call against a fresh local tracker and checks the decoded URLs and user
 * agents it records. The queue tests watch reports.xml in a temporary data folder: one runs with
 * the tracker gone and then back on the same port, and one seeds an expired entry.
 */
using Ixledor.Analytics;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Web;
using System.Xml.Serialization;
using Xunit;

/// <summary>
/// Each test has its own tracker and cache folder; the tests share environment variables, so they
/// run one at a time.
/// </summary>
[Collection("Reporting")]
public sealed class ReportingTests : IDisposable
{
	/// <summary>
	/// Same element type as Reporter uses, so this reads and writes its queue file.
	/// </summary>
	private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<ReportElement>));
	/// <summary>
	/// xUnit creates a new instance for each test, so each test gets its own tracker.
	/// </summary>
	private readonly Tracker tracker = new Tracker();
	public ReportingTests()
	{
		// Where .NET takes LocalApplicationData from XDG_DATA_HOME, this gives QueueFile a new
		// empty folder for each test.
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
		// Points Strings.act(-1212911714) at this test's tracker.
		Environment.SetEnvironmentVariable("STRING-1212911714", this.tracker.Address);
	}
	public void Dispose()
	{
		this.tracker.Dispose();
		// Clears the address so that no later test sees this one.
		Environment.SetEnvironmentVariable("STRING-1212911714", null);
	}
	private string Hit(int number)
	{
		List<(string Url, string UserAgent)> hits = this.tracker.Wait(number);
		// Exactly number hits, so an extra report or a missing one fails the test.
		Assert.Equal(number, hits.Count);
		return HttpUtility.UrlDecode(hits[number - 1].Url);
	}
	private static string Visit(int count)
	{
		// Wraps the visit count in two fixed pieces of text.
		return Strings.act(-1212911901) + count + Strings.act(-1212911869);
	}
	/// <summary>
	/// Reads the queue once a save after the given write time has begun: a read that starts
	/// earlier would hold the file and make the save fail.
	/// </summary>
	private static List<ReportElement> SavedQueueAfter(DateTime written)
	{
		// At most 100 tries, 100 ms apart, about ten seconds in all.
		for (int i = 0; i < 100; i++)
		{
			// A write time that has not changed means no new save has begun.
			if (File.GetLastWriteTimeUtc(Reporter.QueueFile()) != written)
			{
				try
				{
					using (FileStream stream = File.OpenRead(Reporter.QueueFile()))
					{
						return (List<ReportElement>)ReportingTests.serializer.Deserialize(stream);
					}
				}
				catch (Exception)
				{
				}
			}
			Thread.Sleep(100);
		}
		// Nothing has been saved after about ten seconds.
		throw new TimeoutException("the queue was not saved");
	}
	[Fact]
	public void EventIsSentEscapedWithTheBrowserAtTheHeadOfTheUserAgent()
	{
		Reporter2 reporter = new Reporter2();
		reporter.currentBrowser = "TestBrowser";
		reporter.ReportEvent("cat(1)", "act1", "lab1", 7, null, Reporter.ReportSource.APPLICATION);
		string url = this.Hit(1);
		// Parentheses in the category must arrive as brackets.
		Assert.Contains("cat[1]", url);
		Assert.DoesNotContain("cat(1)", url);
		Assert.Contains("act1", url);
		Assert.Contains("lab1", url);
		// The value 7 must appear between these two fixed strings.
		Assert.Contains(Strings.act(-1212912160) + 7 + Strings.act(-1212912136), url);
		Assert.StartsWith("TestBrowser", this.tracker.Wait(1)[0].UserAgent);
	}
	[Fact]
	public void NavigationCarriesThePageAndCountsVisits()
	{
		Reporter2 reporter = new Reporter2();
		reporter.currentBrowser = "TestBrowser";
		reporter.ReportNavigation("page1", "title1", "ref1", null, Reporter.ReportSource.APPLICATION);
		string first = this.Hit(1);
		Assert.Contains("page1" + Strings.act(-1212912275) + "title1" + Strings.act(-1212912275) + "ref1", first);
		// The first navigation carries a count of 2.
		Assert.Contains(ReportingTests.Visit(2), first);
		Assert.StartsWith("TestBrowser", this.tracker.Wait(1)[0].UserAgent);
		reporter.ReportNavigation("page2", null, Reporter.ReportSource.APPLICATION);
		string second = this.Hit(2);
		Assert.Contains("page2", second);
		// The second navigation's count goes up by one, to 3.
		Assert.Contains(ReportingTests.Visit(3), second);
	}
	[Fact]
	public void VariableIsSentAsAnEvent()
	{
		new Reporter2().ReportVariable("var1", "cat1", "lab1", null, Reporter.ReportSource.APPLICATION);
		// The variable's name sits between the category and the label, as an event's action would.
		Assert.Contains("cat1" + Strings.act(-1212914276) + "var1" + Strings.act(-1212914276) + "lab1", this.Hit(1));
	}
	[Fact]
	public void DispatchReportsGoToTheirTrackerAndCountOnTheirOwnCounter()
	{
		Reporter2 reporter = new Reporter2();
		string tracker = Strings.act(-1212911673) + Strings.act(-1212913522);
		string source = Strings.act(-1212911622) + Strings.act(-1212912207) + Strings.act(-1212911640);
		reporter.ReportDispatchPage("path1", "title1", "key1");
		string page = this.Hit(1);
		Assert.Contains("path1", page);
		// Dispatch pages count 2 and then 3 on their own counter.
		Assert.Contains(ReportingTests.Visit(2), page);
		reporter.ReportDispatchPage("path2");
		string path = this.Hit(2);
		Assert.Contains("path2", path);
		Assert.Contains(ReportingTests.Visit(3), path);
		reporter.ReportDispatchEvent("cat1", "act1", 5);
		string dispatchEvent = this.Hit(3);
		Assert.Contains("cat1", dispatchEvent);
		foreach (string url in new string[] { page, path, dispatchEvent })
		{
			// Every dispatch report carries the same tracker and source pieces.
			Assert.Contains(tracker, url);
			Assert.Contains(source, url);
		}
		reporter.ReportNavigation("page3", null, Reporter.ReportSource.APPLICATION);
		// The navigation counter was not moved by dispatch reports, so it still starts at 2.
		Assert.Contains(ReportingTests.Visit(2), this.Hit(4));
	}
	[Fact]
	public void HotspotInitSendsTheHotspotName()
	{
		new Reporter2()._ReportHotspotInit("spot1");
		Assert.Contains("spot1", this.Hit(1));
	}
	[Fact]
	public void QueuedReportThatFailedIsSavedAndSentByTheNextReporter()
	{
		int port = new Uri(this.tracker.Address).Port;
		// With the tracker closed, the next send fails and the report must stay in the queue.
		this.tracker.Dispose();
		// For a file that does not exist yet, this is the library's fixed earliest time.
		DateTime written = File.GetLastWriteTimeUtc(Reporter.QueueFile());
		new Reporter2(true).ReportEvent("lost1", "act1", null, null, null, Reporter.ReportSource.APPLICATION);
		// Exactly one saved entry, which is the failed report.
		Assert.Contains("lost1", HttpUtility.UrlDecode(Assert.Single(ReportingTests.SavedQueueAfter(written)).url));
		written = File.GetLastWriteTimeUtc(Reporter.QueueFile());
		// The same port keeps the address in the environment variable valid.
		using (Tracker back = new Tracker(port))
		{
			new Reporter2(true).ReportEvent("next1", "act1", null, null, null, Reporter.ReportSource.APPLICATION);
			List<(string Url, string UserAgent)> hits = back.Wait(2);
			Assert.Equal(2, hits.Count);
			// The report from the earlier reporter goes first, then the new one.
			Assert.Contains("lost1", HttpUtility.UrlDecode(hits[0].Url));
			Assert.Contains("next1", HttpUtility.UrlDecode(hits[1].Url));
			// After a successful flush, the queue is saved empty.
			Assert.Empty(ReportingTests.SavedQueueAfter(written));
		}
	}
	[Fact]
	public void ReportQueuedMoreThanSevenDaysAgoIsDropped()
	{
		ReportElement old = new ReportElement();
		// Built on this tracker's address, so the entry would reach this tracker if it were sent.
		old.url = this.tracker.Address + "old1";
		// Eight days is past the seven-day limit, so the entry must be dropped.
		old.time = DateTime.UtcNow.AddDays(-8.0);
		using (FileStream stream = File.Create(Reporter.QueueFile()))
		{
			ReportingTests.serializer.Serialize(stream, new List<ReportElement> { old });
		}
		DateTime written = File.GetLastWriteTimeUtc(Reporter.QueueFile());
		new Reporter2(true).ReportEvent("new1", "act1", null, null, null, Reporter.ReportSource.APPLICATION);
		Assert.Contains("new1", this.Hit(1));
		Assert.Empty(ReportingTests.SavedQueueAfter(written));
		// Only the new report arrives; the expired one is never sent.
		Assert.Single(this.tracker.Wait(1));
	}
}
