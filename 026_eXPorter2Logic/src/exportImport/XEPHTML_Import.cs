/*
 * Loads an HTML output target's destination folder and file name from required attributes of one
 * XML node.
 */
using System.Xml;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2Logic.exportImport
{
    public class XEPHtml_Import:X_Import
    {
        public string destFolder;
        public string filename;

        public XEPHtml_Import(XmlNode htmlNode)
        {
            destFolder = LoadString_NonNull(htmlNode.Attributes, AttrName(XEPHtml.EAttribute.DestFolder));
            filename = LoadString_NonNull(htmlNode.Attributes, AttrName(XEPHtml.EAttribute.Filename));
        }

    }
}
