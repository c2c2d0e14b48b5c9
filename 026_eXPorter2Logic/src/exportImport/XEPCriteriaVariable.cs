using System.Xml;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Abstract class responsible for handling criteria that compares a report column with a variable
    /// </summary>
    abstract class XEPCriteriaVariable
    {
        /// <summary>
        /// Gets Node element with given xml document
        /// </summary>
        /// <param name="xmlDoc">Xml Document</param>
        /// <returns>Node element</returns>
        public abstract XmlElement GetNode(XmlDocument xmlDoc);
    }

    /// <summary>
    /// Class responsible for handling criteria that compares a report column with a runtime variable
    /// </summary>
    class XEPCriteriaVariableRuntime : XEPCriteriaVariable
    {
        /// <summary>
        /// Runtime and predefined variables are exported by name, not id, so the reference survives
        /// a move to another installation.
        /// </summary>
        string variableName;

        /// <summary>
        /// Constructor
        /// </summary>
        public XEPCriteriaVariableRuntime(int idVarRuntime)
        {
            // Lookup happens in the constructor, so a missing runtime variable fails when the
            // criteria is built, not when the XML is written.
            variableName = variables.ManagerVariables.GetRuntimeVar(idVarRuntime).Name;
        }

        /// <summary>
        /// Gets Node element with given xml document
        /// </summary>
        /// <param name="xmlDoc">Xml Document</param>
        /// <returns>Node element</returns>
        public override XmlElement GetNode(XmlDocument xmlDoc)
        {
            // The element name encodes the variable kind; the sibling class writes the same
            // attribute under PredefinedVariable.
            XmlElement node = xmlDoc.CreateElement("RuntimeVariable");
            XmlAttribute attrVariableName = xmlDoc.CreateAttribute("VariableName");
            attrVariableName.Value = variableName;
            node.Attributes.Append(attrVariableName);
            return node;
        }
    }

    /// <summary>
    /// Class responsible for handling criteria that compares a report column with a predefined variable
    /// </summary>
    class XEPCriteriaVariablePredefined : XEPCriteriaVariable
    {
        string variableName;

        /// <summary>
        /// Constructor
        /// </summary>
        public XEPCriteriaVariablePredefined(int idVarPredefined)
        {
            // Resolved against the predefined store; the id space is separate from runtime
            // variables.
            variableName = variables.ManagerVariables.GetPredefinedVar(idVarPredefined).Name;
        }

        /// <summary>
        /// Gets Node element with given xml document
        /// </summary>
        /// <param name="xmlDoc">Xml Document</param>
        /// <returns>Node element</returns>
        public override XmlElement GetNode(XmlDocument xmlDoc)
        {
            // Same shape as RuntimeVariable; only the element name distinguishes the two kinds.
            XmlElement node = xmlDoc.CreateElement("PredefinedVariable");
            XmlAttribute attrVariableName = xmlDoc.CreateAttribute("VariableName");
            attrVariableName.Value = variableName;
            node.Attributes.Append(attrVariableName);
            return node;
        }
    }
}
