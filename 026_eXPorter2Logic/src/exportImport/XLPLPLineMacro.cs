/*
 * Turns a macro-type LP line into an export XML fragment. Create reads the line's macro parameters
 * from the data layer, and GetNode emits them as a LineMacro element.
 */
using static eXPorter2DataSets.ds1;
using eXPorter2DataSets.ds1TableAdapters;
using System.Xml;

namespace eXPorter2Logic.exportImport
{
    internal class XLPLPLineMacro : ExportNodeWithAttributes<XLPLPLineMacro.EAttribute>, IXLPLPLineDetails
    {
        public enum EAttribute
        {
            Filename,
            MacroName
        }

        private XLPLPLineMacro() 
        {
        }

        public static XLPLPLineMacro Create(LPLineRow drLPLine)
        {
            var dt = eXPorter2DataAccess.CManagerLP.GetLPLineParamMacro(drLPLine.IDLPLine);
            string filename = dt.Filename;
            string macroName = dt.MacroName;
            
            // The collection initializer fills the attributes map inherited from the base class.
            // The constructor is private, so Create is the only way to build an instance.
            return new XLPLPLineMacro() { attributes = { 
                { EAttribute.Filename, filename },
                { EAttribute.MacroName, macroName } } };
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            var xmlRootNode = xmlDoc.CreateElement("LineMacro");
            WriteAttributes(xmlRootNode, xmlDoc);

            return xmlRootNode;
        }
    }
}
