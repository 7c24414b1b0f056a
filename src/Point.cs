/// <summary>
/// A point of a curve: both coordinates are null at infinity.
/// </summary>
internal abstract class Point
{
	protected internal ElementPairBase aen;
	protected internal Element aep;
	protected internal Element aeq;
	protected internal bool aeo;
	public bool bsn()
	{
		return this.aep == null;
	}
	public Element bso()
	{
		return this.aep;
	}
	public Element aet()
	{
		return this.aeq;
	}
	public abstract Point Add(Point other);
	public abstract Point Negate();
	public abstract Point Double();
}
