/// <summary>
/// Plain mutable holder for a Source, a count and a Target, with getter and setter pairs and no
/// validation; new instances hold default values.
/// </summary>
internal sealed class StateHolder
{
	private Source source;
	private int count;
	private Target target;
	public StateHolder()
	{
	}
	public Source GetSource()
	{
		return this.source;
	}
	public void SetSource(Source value)
	{
		this.source = value;
	}
	public int GetCount()
	{
		return this.count;
	}
	public void SetCount(int value)
	{
		this.count = value;
	}
	public Target GetTarget()
	{
		return this.target;
	}
	public void SetTarget(Target value)
	{
		this.target = value;
	}
}
