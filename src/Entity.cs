/// <summary>
/// A key, private or public.
/// </summary>
internal abstract class Entity
{
	private readonly bool isPrivate;
	protected Entity(bool isPrivate)
	{
		this.isPrivate = isPrivate;
	}
	protected bool ady(Entity other)
	{
		return this.isPrivate == other.isPrivate;
	}
	public override int GetHashCode()
	{
		return this.isPrivate.GetHashCode();
	}
}
