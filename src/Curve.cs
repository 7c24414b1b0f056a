using Org.BouncyCastle.Math.EC;

/// <summary>
/// A binary curve y^2 + xy = x^3 + ax^2 + b over GF(2^m), reduced by x^m + x^k3 + x^k2 + x^k1 + 1
/// (k2 = k3 = 0 for a trinomial).
/// </summary>
internal sealed class Curve : ElementPairBase
{
	private readonly F2mCurve curve;
	private readonly CurvePoint infinity;
	public Curve(int m, int k1, int k2, int k3, Encoding a, Encoding b)
	{
		this.curve = new F2mCurve(m, k1, k2, k3, a.value, b.value, null, null);
		this.first = this.GetConstant(a);
		this.second = this.GetConstant(b);
		this.infinity = new CurvePoint(this, null, null);
	}
	public override Element GetConstant(Encoding value)
	{
		return new FieldElement(this.curve.FromBigInteger(value.value));
	}
	public override Point CreateFromFields(Encoding x, Encoding y, bool compressed)
	{
		return new CurvePoint(this, this.GetConstant(x), this.GetConstant(y), compressed);
	}
	/// <summary>
	/// Reads the bytes that PointBase.GetEncoded writes; a first byte of 0x02 or 0x03 marks a
	/// compressed point.
	/// </summary>
	public override Point CreateFromBytes(byte[] data)
	{
		ECPoint point = this.curve.DecodePoint(data).Normalize();
		if (point.IsInfinity)
		{
			return this.infinity;
		}
		return new CurvePoint(this, new FieldElement(point.AffineXCoord), new FieldElement(point.AffineYCoord), data[0] < 0x04);
	}
	public override Point __n867f4b3cd756c59f992664b5()
	{
		return this.infinity;
	}
}
