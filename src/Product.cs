namespace Ixledor.Library
{
	internal static class Product
	{
		/// <summary>
		/// The product's name in folder and registry paths.
		/// </summary>
		public const string aez = "Security";
	}
}
