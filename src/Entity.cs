/// <summary>
/// A key, private or public.
/// </summary>
internal abstract class Entity
{
	private readonly bool flag;
	protected Entity(bool flag)
	{
		this.flag = flag;
	}
	protected bool ady(Entity other)
	{
		return this.flag == other.flag;
	}
	public override int GetHashCode()
	{
		return this.flag.GetHashCode();
	}
}
