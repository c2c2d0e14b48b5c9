using System.Xml;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling criteria that compares a report column with a variable
    /// </summary>
    class XEPReportCriteriaVariable : IXEPReportCriteriaValue
    {
        public XEPCriteriaVariable xepCriteriaVariable = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public XEPReportCriteriaVariable(int  idVariable, bool runtime)
        {
            // The flag picks which variable store the id is resolved against; the same id may name
            // different variables in each.
            if (!runtime)
                xepCriteriaVariable = new XEPCriteriaVariablePredefined(idVariable);
            else
                xepCriteriaVariable = new XEPCriteriaVariableRuntime(idVariable);
        }

        /// <summary>
        /// Gets Node element with given xml document
        /// </summary>
        /// <param name="xmlDoc">Xml Document</param>
        /// <returns>Node element</returns>
        //ここで、XmlElement情報を取得して、node変数（XmlElement型）に代入し返す。
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement node = xmlDoc.CreateElement("CompareToVariable");
            // The variable is nested as a child element whose name (RuntimeVariable or
            // PredefinedVariable) tells the importer which kind it is.
            node.AppendChild(xepCriteriaVariable.GetNode(xmlDoc));
            return node;
        }
    }
}
