/// <summary>
/// A point that can be written as bytes, compressed or not.
/// </summary>
internal abstract class PointBase : Point
{
	protected PointBase(ElementPairBase curve, Element x, Element y, bool compressed)
	{
		this.aen = curve;
		this.aep = x;
		this.aeq = y;
		this.aeo = compressed;
	}
	protected internal abstract bool __ne39d95fefaba6c034b79a89d();
	/// <summary>
	/// 0x00 for infinity; else 0x04, x and y, or, when compressed, 0x02 or 0x03 (the compression
	/// bit of y) and x.
	/// </summary>
	public byte[] GetEncoded()
	{
		if (this.bsn())
		{
			return new byte[1];
		}
		byte[] x = this.aep.GetEncoded();
		byte[] y = this.aeo ? new byte[0] : this.aeq.GetEncoded();
		byte[] result = new byte[1 + x.Length + y.Length];
		result[0] = (byte)(this.aeo ? (this.__ne39d95fefaba6c034b79a89d() ? 0x03 : 0x02) : 0x04);
		x.CopyTo(result, 1);
		y.CopyTo(result, 1 + x.Length);
		return result;
	}
}
