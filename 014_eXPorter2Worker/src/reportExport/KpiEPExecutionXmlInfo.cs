/*
 * Holds the report column list for a KPI execution and turns it into an XML string and back with
 * XmlSerializer. ColumnInfo pairs a report column id with its header text and the database column
 * name it is stored under.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2DataSources;

namespace eXPorter2Worker.reportExport
{
    [Serializable]
    public class KpiEPExecutionXmlInfo
    {
        public List<ColumnInfo> columns { get; set; }

        public KpiEPExecutionXmlInfo()
        {
            
        }

        public string ToXml()
        {
            StringBuilder builder = new StringBuilder();
            using (StringWriter stringWriter = new StringWriter(builder))
            {
                // Serialising by runtime type means any subclass's properties are written too; a
                // StringWriter makes the XML declaration say utf-16.
                System.Xml.Serialization.XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
            }
            return builder.ToString();
        }

        public static KpiEPExecutionXmlInfo FromXml(string xml)
        {
            using (StringReader stringReader = new StringReader(xml))
            {
                System.Xml.Serialization.XmlSerializer serializer = new XmlSerializer(typeof(KpiEPExecutionXmlInfo));
                // Deserialize throws InvalidOperationException on malformed XML; the as cast
                // yields null for any other type.
                object obj = serializer.Deserialize(stringReader);
                return obj as KpiEPExecutionXmlInfo;
            }
        }
    }

    [Serializable]
    public class ColumnInfo
    {
        public int idReportColumn { get; set; }
        public string description { get; set; }
        public string dbColumnName { get; set; }

        /// <summary>
        /// The parameterless constructor is what XmlSerializer uses to create instances on read.
        /// </summary>
        public ColumnInfo()
        {

        }

        public ColumnInfo(int idReportColumn, string description, string dbColumnName)
        {
            this.idReportColumn = idReportColumn;
            this.description = description;
            this.dbColumnName = dbColumnName;
        }
    }
}
