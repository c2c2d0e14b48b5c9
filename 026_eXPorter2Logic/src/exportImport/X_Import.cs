/*
 * Gives import classes helpers that read typed values from XML attribute collections. Every loader
 * goes through LoadString, which trims by default and treats a missing or blank attribute as null.
 * The date, int, double and bool loaders parse that string with the shared converter. Several come
 * in three forms: nullable, with a default value, or _NonNull, which throws a localized error
 * naming the attribute.
 */
using System;
using System.Xml;
using eXPorter2Utils;
using eXPorter2Common.exportImport;
using eXPorter2Common;

namespace eXPorter2Logic.exportImport
{
	public abstract class X_Import // X utils for Export/Import classes
	{
		private static string GetResourceText(string key)
		{
			return ResourceHelper.GetGlobalResourceString("X_Import", key);
		}

		protected string AttrName<T>(T attr)
		{
			return Enum.GetName(typeof(T), attr);
		}

		/// <summary>
		/// A null name gives null, but a name that is not a member of T makes Enum.Parse throw
		/// rather than return null.
		/// </summary>
		protected T? LoadEnumFromName<T>(string enumName) where T : struct
		{
			if (enumName != null)
				return LoadEnumFromName_NonNull<T>(enumName);
			else
				return null;
		}

		protected T LoadEnumFromName_NonNull<T>(string enumName)
		{
			return (T)Enum.Parse(typeof(T), enumName);
		}

		// String attributes...
		protected string LoadString_NonNull(XmlAttributeCollection xmlAttrs, string attrName)
		{
			string result = LoadString(xmlAttrs, attrName);

			if (result != null)
				return result;

			throw new Exception(string.Format(GetResourceText("StringAttributeException"), attrName));
		}

		protected string LoadString(XmlAttributeCollection xmlAttrs, string attrName)
		{
			return LoadString(xmlAttrs, attrName, true);
		}

		protected string LoadString(XmlAttributeCollection xmlAttrs, string attrName, bool trim)
		{
			XmlAttribute attr = xmlAttrs[attrName];

			if (attr != null)
			{
				// An attribute holding only whitespace, e.g. '  ', trims to empty and is reported
				// as absent, the same as a missing one; with trim false, the whitespace is kept
				// and returned.
				string result = attr.Value != null ? attr.Value : "";

				if (trim == true)
					result = result.Trim();

				if (result.Length > 0)
					return result;
			}
			return null;
		}

		// DateTime attributes:
		protected DateTime? LoadDateTime(XmlAttributeCollection xmlAttrs, string attrName)
		{
			string dateString = LoadString(xmlAttrs, attrName);

			if (dateString != null)
			{
				// Whatever the converter returns, including null, is passed through, so a null
				// from it looks the same as a missing attribute.
				DateTime? result = CConverting.ParseDateTime(dateString);
				return result;
			}
			else
			{
				return null;
			}
		}

		protected DateTime LoadDateTime_NonNull(XmlAttributeCollection xmlAttrs, string attrName)
		{
			DateTime? result = LoadDateTime(xmlAttrs, attrName);
			if (result != null)
				return result.Value;

			throw new Exception(string.Format(GetResourceText("DateTimeAttributeException"), attrName));
		}

		// Int attributes:
		protected int? LoadInt(XmlAttributeCollection xmlAttrs, string attrName)
		{
			string intString = LoadString(xmlAttrs, attrName);

			if (intString != null)
			{
				int? result = CConverting.ParseInt(intString);

				return result;
			}
			return null;
		}

		protected int LoadInt(XmlAttributeCollection xmlAttrs, string attrName, int defValue)
		{
			string intString = LoadString(xmlAttrs, attrName);

			if (intString != null)
			{
				int? result = CConverting.ParseInt(intString);

				// defValue covers both a missing or blank attribute and a null from the converter.
				if (result != null)
					return result.Value;
			}
			return defValue;
		}

		protected int LoadInt_NonNull(XmlAttributeCollection xmlAttrs, string attrName)
		{
			// Throws alike for a missing, blank or unconverted value; the message names only the
			// attribute.
			int? result = LoadInt(xmlAttrs, attrName);
			if (result != null)
				return result.Value;

			throw new Exception(string.Format(GetResourceText("IntAttributeException"), attrName));
		}

		// Double attributes
		protected double? LoadDouble(XmlAttributeCollection xmlAttrs, string attrName)
		{
			string doubleString = LoadString(xmlAttrs, attrName);

			if (doubleString != null)
			{
				double? result = CConverting.ParseDouble(doubleString);
				return result;
			}
			else
			{
				return null;
			}
		}

		// Bool attributes:
		protected bool? LoadBool(XmlAttributeCollection xmlAttrs, string attrName)
		{
			string boolString = LoadString(xmlAttrs, attrName);

			if (boolString != null)
			{
				// Returns the converter's nullable result directly, so null can mean missing or
				// unconverted.
				return CConverting.ParseBool(boolString);
			}
			return null;
		}

		protected bool LoadBool(XmlAttributeCollection xmlAttrs, string attrName, bool defValue)
		{
			string boolString = LoadString(xmlAttrs, attrName);
			if (boolString != null)
			{
				bool? result = CConverting.ParseBool(boolString);

				if (result != null)
					return result.Value;
			}
			return defValue;
		}

		protected bool LoadBool_NonNull(XmlAttributeCollection xmlAttrs, string attrName)
		{
			bool? result = LoadBool(xmlAttrs, attrName);
			if (result != null)
				return result.Value;

			throw new Exception(string.Format(GetResourceText("BoolAttributeException"), attrName));
		}
	}
}
