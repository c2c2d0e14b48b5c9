namespace eXPorter2Common
{
	/// <summary>
	/// Extension form of Common's SQL escaping, as callers write it: name.EscapeValueForSqlBrackets().
	/// </summary>
	public static class SqlStringExtensions
	{
		public static string EscapeValueForSqlBrackets(this string value)
		{
			return Common.EscapeValueForSqlBrackets(value);
		}
	}
}
