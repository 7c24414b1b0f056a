using Microsoft.Win32;
using System;

namespace Ixledor.Library
{
	internal static class Registry
	{
		/// <summary>
		/// Null where the key, the value or the registry itself is missing; never throws.
		/// </summary>
		public static string ReadString(RegistryHive hive, string keyPath, string valueName)
		{
			try
			{
				using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, RegistryView.Default))
				using (RegistryKey key = baseKey.OpenSubKey(keyPath))
				{
					return key == null ? null : key.GetValue(valueName) as string;
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
