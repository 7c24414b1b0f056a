/// <summary>
/// An element of a field.
/// </summary>
internal abstract class Element
{
	public abstract Encoding __n01e6c90f92ec0ce2cc115243();
	public abstract Element __nb6c07105b43fe1678e3fa02a(Element b);
	public abstract Element __naf0b7f61f4f6d6e9e02b77f6(Element b);
	public abstract Element __n87ae0ad9702efb17881d46ac();
	public abstract Element __n50819ae1a73e053883ee3f53(Element b);
	public abstract Element __n92efdd44c3720f0b9d5da735();
	/// <summary>
	/// The value as big-endian bytes, always as many as the field's size needs.
	/// </summary>
	public abstract byte[] GetEncoded();
}
