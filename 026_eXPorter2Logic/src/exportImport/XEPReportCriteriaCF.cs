using System;
using System.IO;
using System.Xml;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataSets;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling criteria that compares a report column with a computed field
    /// </summary>
    class XEPReportCriteriaCF : ExportNodeWithAttributes<XEPReportCriteriaCF.EAttribute>, IXEPReportCriteriaValue
    {
        /// <summary>
        /// Defines all the attributes for the node and return their string names
        /// </summary>
        /// <returns>Attribute name in a string</returns>
        public enum EAttribute
        {
            CFName
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public XEPReportCriteriaCF(int idComputedField)
        {
            // The computed field is exported by name rather than by id, since ids differ between
            // installations.
            string cfName;
            using (var adapter = AdapterManager.Create<ComputedFieldTableAdapter>())
            {
                // Indexing [0] assumes the id exists; an unknown id throws here while the
                // definition is being exported.
                cfName = adapter.GetDataByIDComputedField(idComputedField)[0].Name;
            }
            this.attributes.Add(XEPReportCriteriaCF.EAttribute.CFName, cfName);
        }

        /// <summary>
        /// Gets Node element with given xml document
        /// </summary>
        /// <param name="xmlDoc">Xml Document</param>
        /// <returns>Node element</returns>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            //ここでNode作成
            XmlElement node = xmlDoc.CreateElement("CompareToComputedField");
            // Writes the single CFName attribute collected in the constructor.
            WriteAttributes(node, xmlDoc);
            return node;
        }
    }
}
