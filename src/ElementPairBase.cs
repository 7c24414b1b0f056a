/*
 * Abstract pair of elements that subclasses fill in through the internal fields and extend with
 * point construction. Equality and hashing read both elements, so both must be set before either
 * is called.
 */
using System;

internal abstract class ElementPairBase
{
	internal Element first;
	internal Element second;
	public abstract Point CreateFromFields(Encoding x, Encoding y, bool compressed);
	public abstract Point CreateFromBytes(byte[] data);
	public abstract Element GetConstant(Encoding value);
	/// <summary>
	/// The curve's point at infinity.
	/// </summary>
	public abstract Point __n867f4b3cd756c59f992664b5();
	protected ElementPairBase()
	{
	}
	public Element GetFirst()
	{
		return this.first;
	}
	public Element GetSecond()
	{
		return this.second;
	}
	protected bool HasSameParts(ElementPairBase other)
	{
		return this.first.Equals(other.first) && this.second.Equals(other.second);
	}
	public override bool Equals(object obj)
	{
		if (obj == this)
		{
			return true;
		}
		ElementPairBase pair = obj as ElementPairBase;
		if (pair == null)
		{
			return false;
		}
		return this.HasSameParts(pair);
	}
	public override int GetHashCode()
	{
		// Because of the XOR, swapping first and second gives the same hash, though Equals still
		// tells the two apart.
		return this.first.GetHashCode() ^ this.second.GetHashCode();
	}
}
