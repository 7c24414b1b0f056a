/// <summary>
/// A private key: its secret d on a named configuration.
/// </summary>
internal sealed class PrivateConfiguration : ConfigurationBase
{
	private readonly Encoding d;
	/// <summary>
	/// Passes true on to the base. The tests expect ArgumentException for the name EC or an unknown
	/// source, and ArgumentNullException for a null name or source.
	/// </summary>
	public PrivateConfiguration(string name, ConfigurationSource source, Encoding d) : base(name, true, source)
	{
		this.d = d;
	}
	public PrivateConfiguration(string name, Configuration configuration, Encoding d) : base(name, true, configuration)
	{
		this.d = d;
	}
	public override bool Equals(object obj)
	{
		PrivateConfiguration other = obj as PrivateConfiguration;
		// Requires both the same d and the same configuration, so a key built from a source equals
		// one built from that source's configuration.
		return other != null && this.d.Equals(other.d) && this.SameConfigurationAs(other);
	}
	public override int GetHashCode()
	{
		// The tests check that the two equal keys above also hash alike.
		return this.d.GetHashCode() ^ base.GetHashCode();
	}
}
