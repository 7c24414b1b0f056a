/*
 * Base for entities tied to a Configuration, which a constructor either receives directly or gets
 * from a ConfigurationSource through ConfigurationFactory.pb. Both constructors check for null
 * before VerifyName runs. VerifyName upper-cases the name and accepts it only if it matches one of
 * five fixed values. Equality needs equal configurations plus this.ady(other), and the name takes
 * no part in it.
 */
using System;
using System.Globalization;

internal abstract class ConfigurationBase : Entity
{
	private readonly string name;
	private readonly Configuration configuration;
	/// <summary>
	/// Set only by the ConfigurationSource constructor; the Configuration constructor leaves it
	/// null.
	/// </summary>
	private readonly ConfigurationSource source;
	protected ConfigurationBase(string name, bool isPrivate, ConfigurationSource source) : base(isPrivate)
	{
		// These checks come first because VerifyName calls ToUpper on the name, which would
		// otherwise fail with a NullReferenceException instead of this clearer error.
		if (name == null)
		{
			throw new ArgumentNullException(Strings.act(-1212930411));
		}
		if (source == null)
		{
			throw new ArgumentNullException(Strings.act(-1212930408));
		}
		this.name = this.VerifyName(name);
		this.configuration = ConfigurationBase.LookupConfiguration(source);
		this.source = source;
	}
	protected ConfigurationBase(string name, bool isPrivate, Configuration configuration) : base(isPrivate)
	{
		if (name == null)
		{
			throw new ArgumentNullException(Strings.act(-1212930429));
		}
		if (configuration == null)
		{
			throw new ArgumentNullException(Strings.act(-1212930378));
		}
		this.name = this.VerifyName(name);
		this.configuration = configuration;
	}
	public Configuration GetConfiguration()
	{
		return this.configuration;
	}
	protected bool SameConfigurationAs(ConfigurationBase other)
	{
		return this.configuration.Equals(other.configuration) && this.ady(other);
	}
	public override bool Equals(object obj)
	{
		if (obj == this)
		{
			return true;
		}
		ConfigurationBase other = obj as ConfigurationBase;
		if (other == null)
		{
			return false;
		}
		return this.SameConfigurationAs(other);
	}
	public override int GetHashCode()
	{
		return this.configuration.GetHashCode() ^ base.GetHashCode();
	}
	private static Configuration LookupConfiguration(ConfigurationSource source)
	{
		if (source == null)
		{
			throw new ArgumentNullException(Strings.act(-1212930375));
		}
		Configuration configuration = ConfigurationFactory.pb(source);
		if (configuration == null)
		{
			// A source the factory cannot resolve is rejected here, so no constructed object holds
			// a null configuration under either constructor.
			throw new ArgumentException(Strings.act(-1212930388), Strings.act(-1212930336));
		}
		return configuration;
	}
	private string VerifyName(string name)
	{
		// Upper-casing with the invariant culture makes the match independent of the current
		// culture's casing rules, and the upper-cased form is what gets stored, so "x" and "X"
		// give the same name.
		string upper = name.ToUpper(CultureInfo.InvariantCulture);
		if (upper != Strings.act(-1212930663) && upper != Strings.act(-1212930643) && upper != Strings.act(-1212930607) && upper != Strings.act(-1212930622) && upper != Strings.act(-1212930571))
		{
			throw new ArgumentException(Strings.act(-1212930567) + name, Strings.act(-1212930325));
		}
		return upper;
	}
}
