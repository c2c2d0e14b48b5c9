/*
 * Adds a culture-invariant, case-insensitive substring test. A null search string gives false, and
 * an empty one gives true.
 */
using System;
using System.Runtime.CompilerServices;
using System.Web;

namespace eXPorter2Common
{
	public static class StringExtensions
	{
		public static bool ContainsCI(this string source, string toCheck)
		{
			if (toCheck == null)
				return false;

			return source.IndexOf(toCheck, StringComparison.InvariantCultureIgnoreCase) >= 0;
		}
	}
}
