using Org.BouncyCastle.Asn1.X9;

internal static class ConfigurationFactory
{
	/// <summary>
	/// The named curve's configuration, or null for a source that the table does not know.
	/// </summary>
	public static Configuration pb(ConfigurationSource source)
	{
		X9ECParameters parameters = ECNamedCurveTable.GetByOid(source);
		return parameters == null ? null : new Configuration(parameters);
	}
}
