/*
 * Wraps a BouncyCastle BigInteger so that equality and hashing follow its numeric value.
 */
using Org.BouncyCastle.Math;

/// <summary>
/// An integer of any size.
/// </summary>
internal sealed class Encoding
{
	/// <summary>
	/// The value one, used as both curve coefficients a and b.
	/// </summary>
	public static readonly Encoding ake = new Encoding(BigInteger.One);
	internal readonly BigInteger value;
	internal Encoding(BigInteger value)
	{
		this.value = value;
	}
	public Encoding(string text, int radix) : this(new BigInteger(text, radix))
	{
	}
	public int btt()
	{
		// Returns -1, 0 or 1.
		return this.value.SignValue;
	}
	public bool bto(int n)
	{
		return this.value.TestBit(n);
	}
	public override bool Equals(object obj)
	{
		Encoding other = obj as Encoding;
		return other != null && this.value.Equals(other.value);
	}
	public override int GetHashCode()
	{
		return this.value.GetHashCode();
	}
}
