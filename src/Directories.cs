using System;
using System.IO;

namespace Ixledor.Library
{
	internal static class Directories
	{
		/// <summary>
		/// The product's cache folder under LocalApplicationData, created when missing.
		/// </summary>
		public static string Cache(string product)
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), product, "Cache");
			Directory.CreateDirectory(folder);
			return folder;
		}
	}
}
