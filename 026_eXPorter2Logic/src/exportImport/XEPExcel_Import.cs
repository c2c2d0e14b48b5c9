/*
 * Reads an Excel output target from the attributes of one XML node into public fields. Attribute
 * names come from XEPExcel.EAttribute, and values are loaded with the X_Import helpers. Loaders
 * with _NonNull are used for required attributes, and the plain loaders for optional ones.
 */
using System;

using System.Xml;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2Logic.exportImport
{
    public class XEPExcel_Import:X_Import
    {
        public string destFolder;
        public string filename;
        public string sheetname;
        public int rowNum;
        public int columnNum;
        public EExcelReplace replace;
        public bool useStyles;
        public bool clearFormatting;
        public bool noDataUpdating;
        public string outputFileCopyFormula;
        public bool suppressHeaders;
        /// <summary>
        /// Nullable because it is loaded with LoadInt rather than LoadInt_NonNull.
        /// </summary>
        public int? numOfRecords;
        public bool allowMacros;

        public XEPExcel_Import(XmlNode excelNode)
        {
            //LOAD DATA
            destFolder = LoadString_NonNull(excelNode.Attributes, AttrName(XEPExcel.EAttribute.DestFolder));
            filename = LoadString_NonNull(excelNode.Attributes, AttrName(XEPExcel.EAttribute.Filename));
            sheetname = LoadString_NonNull(excelNode.Attributes, AttrName(XEPExcel.EAttribute.Sheetname));
            rowNum = LoadInt_NonNull(excelNode.Attributes, AttrName(XEPExcel.EAttribute.RowNum));
            columnNum = LoadInt_NonNull(excelNode.Attributes, AttrName(XEPExcel.EAttribute.ColumnNum));
            // The attribute text is read as a required string and then converted to the
            // EExcelReplace member with that name.
            replace = LoadEnumFromName_NonNull<EExcelReplace>(LoadString_NonNull(excelNode.Attributes, AttrName(XEPExcel.EAttribute.Replace)));
            suppressHeaders = LoadBool_NonNull(excelNode.Attributes, AttrName(XEPExcel.EAttribute.SuppressHeaders));
            numOfRecords = LoadInt(excelNode.Attributes, AttrName(XEPExcel.EAttribute.NumOfRecords));
            allowMacros = LoadBool_NonNull(excelNode.Attributes, AttrName(XEPExcel.EAttribute.AllowMacros));
            // Optional, so it can remain null.
            outputFileCopyFormula = LoadString(excelNode.Attributes, AttrName(XEPExcel.EAttribute.OutputFileCopyFormula));
            // The three style and update flags use LoadBool with an explicit default: true for
            // useStyles, and false for clearFormatting and noDataUpdating.
            this.useStyles = LoadBool(excelNode.Attributes, AttrName(XEPExcel.EAttribute.UseStyles), true);
            this.clearFormatting = LoadBool(excelNode.Attributes, AttrName(XEPExcel.EAttribute.ClearFormatting), false);
            this.noDataUpdating = LoadBool(excelNode.Attributes, AttrName(XEPExcel.EAttribute.NoDataUpdating), false);
        }
    }
}
