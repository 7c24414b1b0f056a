// Stand-in for the program's table of hidden strings. It decodes nothing: act(id) gives the value
// of the environment variable STRING<id> where one is set, else the id's number as text.
using System;
using System.Globalization;

internal static class Strings
{
	public static string act(int id)
	{
		string text = id.ToString(CultureInfo.InvariantCulture);
		return Environment.GetEnvironmentVariable("STRING" + text) ?? text;
	}
}
