/*
 * Loads an XML output target from one node: a required destination folder and file name, plus an
 * optional copy formula that may stay null.
 */
using System.Xml;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2Logic.exportImport
{
    public class XEPXml_Import:X_Import
    {
        public string destFolder;
        public string filename;
        public string outputFileCopyFormula;

        public XEPXml_Import(XmlNode xmlNode)
        {
            destFolder = LoadString_NonNull(xmlNode.Attributes, AttrName(XEPXml.EAttribute.DestFolder));
            filename = LoadString_NonNull(xmlNode.Attributes, AttrName(XEPXml.EAttribute.Filename));
            outputFileCopyFormula = LoadString(xmlNode.Attributes, AttrName(XEPXml.EAttribute.OutputFileCopyFormula));
        }
    }
}
