/*
 * Exposes one shared instance, created when the class is first used, whose brp returns the
 * assembly version as text.
 */
namespace Ixledor.Library
{
	internal sealed class Host
	{
		private static readonly Host instance = new Host();
		public static Host brl()
		{
			return Host.instance;
		}
		/// <summary>
		/// The program's version.
		/// </summary>
		public string brp()
		{
			// Reads the version of the assembly that holds Host.
			return typeof(Host).Assembly.GetName().Version.ToString();
		}
	}
}
