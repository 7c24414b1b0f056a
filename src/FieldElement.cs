/*
 * Wraps a BouncyCastle F2mFieldElement. Each arithmetic call returns a new wrapper and leaves both
 * operands unchanged.
 */
using Org.BouncyCastle.Math.EC;

/// <summary>
/// An element of a binary field GF(2^m).
/// </summary>
internal sealed class FieldElement : Element
{
	internal readonly F2mFieldElement value;
	internal FieldElement(ECFieldElement value)
	{
		// The cast throws InvalidCastException for an element that is not over a binary field.
		this.value = (F2mFieldElement)value;
	}
	/// <summary>
	/// Throws an ArgumentException unless both are elements of one binary field.
	/// </summary>
	public static void azi(Element a, Element b)
	{
		// The tests expect an ArgumentException when elements of GF(2^163) and GF(2^131) are
		// mixed.
		F2mFieldElement.CheckFieldElements(FieldElement.ValueOf(a), FieldElement.ValueOf(b));
	}
	private static ECFieldElement ValueOf(Element element)
	{
		FieldElement fieldElement = element as FieldElement;
		// Any element other than a FieldElement is passed on as null.
		return fieldElement == null ? null : fieldElement.value;
	}
	public override Encoding __n01e6c90f92ec0ce2cc115243()
	{
		// Gives the element's polynomial bits as an integer, which the tests compare against a
		// known x coordinate.
		return new Encoding(this.value.ToBigInteger());
	}
	public override Element __nb6c07105b43fe1678e3fa02a(Element b)
	{
		return new FieldElement(this.value.Add(FieldElement.ValueOf(b)));
	}
	public override Element __naf0b7f61f4f6d6e9e02b77f6(Element b)
	{
		return new FieldElement(this.value.Divide(FieldElement.ValueOf(b)));
	}
	public override Element __n87ae0ad9702efb17881d46ac()
	{
		return new FieldElement(this.value.Square());
	}
	public override Element __n50819ae1a73e053883ee3f53(Element b)
	{
		return new FieldElement(this.value.Multiply(FieldElement.ValueOf(b)));
	}
	public override Element __n92efdd44c3720f0b9d5da735()
	{
		return new FieldElement(this.value.Invert());
	}
	public override byte[] GetEncoded()
	{
		// Big-endian, 21 bytes for m = 163.
		return this.value.GetEncoded();
	}
	public override bool Equals(object obj)
	{
		FieldElement other = obj as FieldElement;
		// Equal only when the library elements are equal; no other Element type matches.
		return other != null && this.value.Equals(other.value);
	}
	public override int GetHashCode()
	{
		return this.value.GetHashCode();
	}
}
