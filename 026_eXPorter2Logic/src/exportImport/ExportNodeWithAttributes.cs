/*
 * Holds attribute values keyed by an enum type T and writes each one onto an XML element as an
 * attribute named after its enum member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace eXPorter2Logic.exportImport
{
	public class ExportNodeWithAttributes<T>
	{
		protected void WriteAttributes(XmlElement node, XmlDocument xmlDoc)
		{
			foreach (KeyValuePair<T, string> entry in attributes)
			{
				XmlAttribute attr = xmlDoc.CreateAttribute(AttrName(entry.Key));
				attr.Value = entry.Value;
				node.Attributes.Append(attr);
			}
		}

		public static string AttrName(T attr)
		{
			return Enum.GetName(typeof(T), attr);
		}
				
		// Properties:		
		protected Dictionary<T, string> attributes = new Dictionary<T, string>();
	}
}
