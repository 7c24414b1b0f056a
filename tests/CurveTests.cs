/*
 * Checks point arithmetic, encoding and decoding on sect163k1, the refusal of mixed or half-null
 * points, and key equality and argument checks for PrivateConfiguration. All tests share one curve
 * and one uncompressed generator.
 */
using Org.BouncyCastle.Asn1;
using System;
using Xunit;

public sealed class CurveTests
{
	/// <summary>
	/// m = 163, reduced by x^163 + x^7 + x^6 + x^3 + 1, with a = b = 1.
	/// </summary>
	private static readonly Curve curve = new Curve(163, 3, 6, 7, Encoding.ake, Encoding.ake);
	/// <summary>
	/// Uncompressed, so Hex gives 0x04, x and y: 1 + 21 + 21 = 43 bytes.
	/// </summary>
	private static readonly Point g = CurveTests.curve.CreateFromFields(new Encoding("02FE13C0537BBC11ACAA07D793DE4E6D5E5C94EEE8", 16), new Encoding("0289070FB05D38FF58321F2E800536D538CCDAA3D9", 16), false);
	private static string Hex(Point point)
	{
		return Convert.ToHexString(((PointBase)point).GetEncoded());
	}
	[Fact]
	public void PointArithmeticOnSect163k1()
	{
		Point twice = CurveTests.g.Double();
		Assert.Equal(CurveTests.Hex(twice), CurveTests.Hex(CurveTests.g.Add(CurveTests.g)));
		// Compares the x coordinate of 2G with a fixed value.
		Assert.Equal(new Encoding("CB5CA2738FE300AACFB00B42A77B828D8A5C41EB", 16), twice.bso().__n01e6c90f92ec0ce2cc115243());
		// Adding in either grouping must give the same 3G.
		Assert.Equal(CurveTests.Hex(twice.Add(CurveTests.g)), CurveTests.Hex(CurveTests.g.Add(CurveTests.g.Add(CurveTests.g))));
		// G plus its negation is infinity, which has a null x.
		Assert.True(CurveTests.g.Add(CurveTests.g.Negate()).bsn());
		// Negating infinity must leave it at infinity.
		Assert.True(CurveTests.curve.__n867f4b3cd756c59f992664b5().Negate().bsn());
	}
	[Fact]
	public void PointsOfTwoCurvesOrWithOneCoordinateAreRefused()
	{
		// Differs from the shared curve only in b = 2.
		Curve other = new Curve(163, 3, 6, 7, Encoding.ake, new Encoding("2", 16));
		// A trinomial, x^131 + x^3 + 1.
		Curve trinomial = new Curve(131, 3, 0, 0, Encoding.ake, Encoding.ake);
		Element one = CurveTests.curve.GetConstant(Encoding.ake);
		Assert.Throws<ArgumentException>(() => CurveTests.g.Add(other.CreateFromFields(Encoding.ake, Encoding.ake, false)));
		// A point with only one coordinate must be refused.
		Assert.Throws<ArgumentException>(() => new CurvePoint(CurveTests.curve, one, null));
		// Coordinates from two different fields must be refused.
		Assert.Throws<ArgumentException>(() => new CurvePoint(CurveTests.curve, one, trinomial.GetConstant(Encoding.ake)));
	}
	[Fact]
	public void EncodedPointsAreReadBack()
	{
		Point three = CurveTests.g.Double().Add(CurveTests.g);
		// Carries 3G's coordinates, flagged compressed.
		CurvePoint compressed = new CurvePoint(CurveTests.curve, three.bso(), three.aet(), true);
		// The 0x03 prefix means y's compression bit is set, followed by the 21-byte x.
		Assert.Equal("0302ACFCFCC9A2AF8E3F2828024F820033DB20F69520", CurveTests.Hex(compressed));
		// The y recovered from x and that bit must equal the original y.
		Assert.Equal(three.aet(), CurveTests.curve.CreateFromBytes(compressed.GetEncoded()).aet());
		// Round-trips a compressed point, an uncompressed point and infinity, whose encoding is a
		// single 0x00 byte.
		foreach (PointBase point in new PointBase[] { compressed, (PointBase)three, (PointBase)CurveTests.curve.__n867f4b3cd756c59f992664b5() })
		{
			Assert.Equal(CurveTests.Hex(point), CurveTests.Hex(CurveTests.curve.CreateFromBytes(point.GetEncoded())));
		}
	}
	[Fact]
	public void KeysFromASourceAndFromItsConfigurationAreEqual()
	{
		DerObjectIdentifier source = new DerObjectIdentifier("1.2.643.2.2.35.1");
		string name = Strings.act(-1212930663);
		PrivateConfiguration fromSource = new PrivateConfiguration(name, source, new Encoding("1234", 16));
		PrivateConfiguration fromConfiguration = new PrivateConfiguration(name, ConfigurationFactory.pb(source), new Encoding("1234", 16));
		Assert.Equal(fromSource, fromConfiguration);
		Assert.Equal(fromSource.GetHashCode(), fromConfiguration.GetHashCode());
		// A d that differs by one must make the keys unequal.
		Assert.NotEqual(fromSource, new PrivateConfiguration(name, source, new Encoding("1235", 16)));
	}
	[Fact]
	public void UnknownOrMissingNamesAndSourcesAreRefused()
	{
		DerObjectIdentifier source = new DerObjectIdentifier("1.2.643.2.2.35.1");
		string name = Strings.act(-1212930663);
		Assert.Throws<ArgumentException>(() => new PrivateConfiguration("EC", source, Encoding.ake));
		// This source is not in the named-curve table.
		Assert.Throws<ArgumentException>(() => new PrivateConfiguration(name, new DerObjectIdentifier("1.2.3.4"), Encoding.ake));
		Assert.Throws<ArgumentNullException>(() => new PrivateConfiguration(null, source, Encoding.ake));
		Assert.Throws<ArgumentNullException>(() => new PrivateConfiguration(name, (DerObjectIdentifier)null, Encoding.ake));
	}
}
