/*
 * Loads a delimited text output target from one XML node. The folder and file name are required,
 * and the delimiters, extension and copy formula are optional with fallbacks.
 */
using System.Xml;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2Logic.exportImport
{
    public class XEPText_Import : X_Import
    {
        public string destFolder;
        public string filename;
        public string columnDelimiter;
        public string rowDelimiter;
        public string fileExt;
        public string outputFileCopyFormula;

        public XEPText_Import(XmlNode textNode)
        {
            destFolder = LoadString_NonNull(textNode.Attributes, AttrName(XEPText.EAttribute.DestFolder));
            filename = LoadString_NonNull(textNode.Attributes, AttrName(XEPText.EAttribute.Filename));
            // A missing delimiter becomes an empty string rather than null, so code that uses
            // these fields does not need a null check.
            columnDelimiter = LoadString(textNode.Attributes, AttrName(XEPText.EAttribute.ColumnDelimiter)) ?? "";
            rowDelimiter = LoadString(textNode.Attributes, AttrName(XEPText.EAttribute.RowDelimiter)) ?? "";
            fileExt = LoadString(textNode.Attributes, AttrName(XEPText.EAttribute.FileExt));
            outputFileCopyFormula = LoadString(textNode.Attributes, AttrName(XEPText.EAttribute.OutputFileCopyFormula));
            // Either a missing or an empty extension becomes ".txt".
            if (string.IsNullOrEmpty(fileExt)) fileExt = ".txt";
        }
    }
}
