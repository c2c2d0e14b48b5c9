using eXPorter2Common;
using System.Xml;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling criteria that compares a report column with a variable range
    /// </summary>
    class XEPReportCriteriaVariableRange : IXEPReportCriteriaValue
    {
        public XEPCriteriaVariable xepCriteriaVariableMin = null;
        public XEPCriteriaVariable xepCriteriaVariableMax = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public XEPReportCriteriaVariableRange(int idVariableMin, bool runtimeMin, int idVariableMax, bool runtimeMax)
        {
            // Each bound is resolved separately, so a range may mix a predefined minimum with a
            // runtime maximum.
            if (!runtimeMin)
                xepCriteriaVariableMin = new XEPCriteriaVariablePredefined(idVariableMin);
            else
                xepCriteriaVariableMin = new XEPCriteriaVariableRuntime(idVariableMin);
            if (!runtimeMax)
                xepCriteriaVariableMax = new XEPCriteriaVariablePredefined(idVariableMax);
            else
                xepCriteriaVariableMax = new XEPCriteriaVariableRuntime(idVariableMax);
        }

        /// <summary>
        /// Gets Node element with given xml document
        /// </summary>
        /// <param name="xmlDoc">Xml Document</param>
        /// <returns>Node element</returns>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            // The bounds are wrapped in Min and Max elements because both children would otherwise
            // share the same element name and be told apart only by order.
            XmlElement node = xmlDoc.CreateElement("CompareToVariableRange");
            XmlElement min = xmlDoc.CreateElement("Min");
            min.AppendChild(xepCriteriaVariableMin.GetNode(xmlDoc));
            XmlElement max = xmlDoc.CreateElement("Max");
            max.AppendChild(xepCriteriaVariableMax.GetNode(xmlDoc));
            //nodeの直下にMin and Max 取得した情報をくっつける
            node.AppendChild(min);
            node.AppendChild(max);
            return node;
        }
    }
}
