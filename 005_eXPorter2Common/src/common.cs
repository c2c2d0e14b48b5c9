/*
 * Static helpers for escaping strings into SQL, connection strings and JavaScript, plus a
 * case-insensitive compare. It also keeps a process-wide application identity: SetApplicationName
 * stores it and the name getters read it back. Every escaper returns null for null input.
 */
using System;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Compilation;


namespace eXPorter2Common
{
	public class Common
	{
		/// <summary>
		/// eXantBI and eXPorter2Client are aliases with the same value as veldaRiaBI, so any switch
		/// that tests veldaRiaBI also catches them.
		/// </summary>
		public enum EAppName { eXPorter, veldaRiaBI, eXantBI = veldaRiaBI, eXPorter2Client = veldaRiaBI }

		/// <summary>
		/// Holds the enum's zero value, its first member, until SetApplicationName is called.
		/// </summary>
		private static EAppName appName;
		

		//-------------------------------------------------------------------------
		//
		// SQL support
		//

		public static string EscapeValueForSqlQuotes(string value)
		{
			if(value == null)
				return null;

			return value.Replace("'", "''");
		}

		/// <summary>
		/// A connection string value holding ';', '{' or '}' goes inside braces, with each '}' doubled.
		/// </summary>
		public static string EscapeValueForConnectionString(string value)
		{
			if(value == null || value.IndexOfAny(new char[] { ';', '{', '}' }) < 0)
				return value;

			// Example: a;b} becomes {a;b}}}.
			return "{" + value.Replace("}", "}}") + "}";
		}

		public static string EscapeValueForSqlBrackets(string value)
		{
			if(value == null)
				return null;

			// Doubles closing brackets so the value can sit inside [ ] delimiters.
			return value.Replace("]", "]]");
		}

		public static string EscapeValueForJavascript(string value)
		{
			if(value == null)
				return null;

			// Backslashes are doubled first, so the backslashes added later for quotes and line
			// breaks are not doubled again.
			return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");	
		}

		public static string EscapeValueForSqlLike(string value)
		{
			if (value == null)
				return null;

			// Escape % * ' according to http://www.sqlteam.com/forums/topic.asp?TOPIC_ID=20009
			return EscapeValueForSqlQuotes(value.Replace("%", "[%]").Replace("*", "[*]"));
		}


		//-------------------------------------------------------------------------
		//
		// Misc string functions
		//

		public static bool StringsEqualCI(string a, string b)
		{
			if (a == null && b == null)
				return true;

			if (a == null || b == null)
				return false;

			// ToLower uses the current culture, so results can differ with the machine's locale.
			return a.ToLower() == b.ToLower();
		}


		//-------------------------------------------------------------------------
		//
		// Application
		//

		public static void SetApplicationName(EAppName appName)
		{
			Common.appName = appName;
		}

		public static EAppName GetEAppName()
		{
			return appName;
		}

		public static string GetAppName()
		{
			switch (appName)
			{
				case EAppName.veldaRiaBI:
					return "veldaRia BI";
				default:
					break;
			}
			return "eXPorter";
		}

		public static string GetAppFullName()
		{
			switch (appName)
			{
				case EAppName.veldaRiaBI:
					return "veldaRia BI";
				default:
					break;
			}
			return "veldaRia eXPorter";
		}

		public static string GetAppVersion()
		{
			return "1.6";
		}
	}
}
