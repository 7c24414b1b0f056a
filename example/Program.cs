/*
 * Drives three parts of the library with fixed inputs and prints the results. First, each kind of
 * report goes through one Reporter2 to a local HTTP tracker, and each hit's URL and user agent are
 * printed. Next, points on sect163k1 are doubled, added and encoded. Last, a private key is built
 * from a named source, and a refused name is caught.
 */
using Ixledor.Analytics;
using Org.BouncyCastle.Asn1;
using System;
using System.Web;

// Reports: each kind once, to the tracker stand-in on 127.0.0.1.
using (Tracker tracker = new Tracker())
{
	// From here on, Strings.act(-1212911714) returns the tracker's address rather than the id's
	// digits.
	Environment.SetEnvironmentVariable("STRING-1212911714", tracker.Address);
	Reporter2 reporter = new Reporter2();
	// The tests check that each hit's user agent begins with this value.
	reporter.currentBrowser = "ExampleBrowser";
	// The reports run one by one, so the i-th hit the tracker records belongs to the i-th action.
	Action[] reports = new Action[]
	{
		() => reporter.ReportEvent("Menu", "Open(File)", "main", 1, null, Reporter.ReportSource.APPLICATION),
		() => reporter.ReportNavigation("home", "Home", "start", null, Reporter.ReportSource.APPLICATION),
		() => reporter.ReportNavigation("settings", null, Reporter.ReportSource.APPLICATION),
		() => reporter.ReportVariable("theme", "Settings", "dark", null, Reporter.ReportSource.APPLICATION),
		() => reporter.ReportDispatchEvent("Dispatch", "done", 2),
		() => reporter.ReportDispatchPage("queue", "Queue", "key"),
		() => reporter.ReportDispatchPage("queue/item"),
		() => reporter._ReportHotspotInit("hotspot1"),
	};
	for (int i = 0; i < reports.Length; i++)
	{
		reports[i]();
		// Waits for i + 1 hits and takes the newest one. If that hit does not arrive within ten
		// seconds, the list is shorter and the index throws.
		var hit = tracker.Wait(i + 1)[i];
		// The raw URL keeps its percent escapes, so it is decoded for reading.
		Console.WriteLine("hit: " + HttpUtility.UrlDecode(hit.Url) + "\n  user agent: " + hit.UserAgent);
	}
}

// Curves: sect163k1's G, its double and a sum, an encoding read back.
Curve curve = new Curve(163, 3, 6, 7, Encoding.ake, Encoding.ake);
// Compressed is true, so GetEncoded writes 0x02 or 0x03 and then the 21-byte x: 1 + 21 = 22 bytes,
// or 44 hex digits.
PointBase g = (PointBase)curve.CreateFromFields(new Encoding("02FE13C0537BBC11ACAA07D793DE4E6D5E5C94EEE8", 16), new Encoding("0289070FB05D38FF58321F2E800536D538CCDAA3D9", 16), true);
PointBase twice = (PointBase)g.Double();
// Sums 2G and G, giving 3G.
PointBase three = (PointBase)twice.Add(g);
Console.WriteLine("G  = " + Convert.ToHexString(g.GetEncoded()));
Console.WriteLine("2G = " + Convert.ToHexString(twice.GetEncoded()));
Console.WriteLine("3G = " + Convert.ToHexString(three.GetEncoded()));
// The first byte is below 0x04, so the point read back is marked compressed again and re-encodes
// to the same hex.
Console.WriteLine("3G read back = " + Convert.ToHexString(((PointBase)curve.CreateFromBytes(three.GetEncoded())).GetEncoded()));

// Key parameters: one key from a named source, one refused name.
PrivateConfiguration key = new PrivateConfiguration(Strings.act(-1212930663), new DerObjectIdentifier("1.2.643.2.2.35.1"), new Encoding("1234", 16));
// The field size comes from the curve that the named source selects.
Console.WriteLine("key on a curve of " + key.GetConfiguration().Curve.FieldSize + " bits");
try
{
	// The constructor throws ArgumentException for the name EC, so this key is never kept.
	new PrivateConfiguration("EC", new DerObjectIdentifier("1.2.643.2.2.35.1"), Encoding.ake);
}
catch (ArgumentException e)
{
	Console.WriteLine("name EC refused: " + e.GetType().Name);
}
