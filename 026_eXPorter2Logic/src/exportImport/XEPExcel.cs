using System;
using System.Xml;
using eXPorter2Common;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Class responsible for handling Excel Export Options in the import/export process
    /// </summary>
    public class XEPExcel : ExportNodeWithAttributes<XEPExcel.EAttribute>
    {
        /// <summary>
        /// Defines all the attributes for the node and return their string names
        /// </summary>
        /// <returns>Attribute name in a string</returns>
        public enum EAttribute
        {
            DestFolder,
            Filename,
            Sheetname,
            RowNum,
            ColumnNum,
            Replace,
            UseStyles,
            SuppressHeaders,
            NumOfRecords,
            AllowMacros,
            OutputFileCopyFormula,
            ClearFormatting,
            NoDataUpdating
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private XEPExcel() { }

        /// <summary>
        /// Builds a EP Export Options node
        /// </summary>
        public static XEPExcel Create(EPExcelExportOptions excelOptions)
        {
            // Filename is filled from workbookName; the XML attribute name differs from the option
            // field.
            return new XEPExcel()
            {
                attributes = {
                    { XEPExcel.EAttribute.DestFolder, excelOptions.destFolder},
                    { XEPExcel.EAttribute.Filename, excelOptions.workbookName},
                    { XEPExcel.EAttribute.Sheetname, excelOptions.sheetName},
                    { XEPExcel.EAttribute.RowNum, excelOptions.row.ToString()} ,
                    { XEPExcel.EAttribute.ColumnNum, excelOptions.column.ToString()},
                    { XEPExcel.EAttribute.Replace, ExportNodeWithAttributes<EExcelReplace>.AttrName(excelOptions.replace)},
                    { XEPExcel.EAttribute.UseStyles, excelOptions.useStyles?"1":"0"},
                    { XEPExcel.EAttribute.ClearFormatting, excelOptions.clearFormatting?"1":"0"},
                    { XEPExcel.EAttribute.NoDataUpdating, excelOptions.noDataUpdating?"1":"0"},
                    { XEPExcel.EAttribute.OutputFileCopyFormula, excelOptions.outputFileCopyFormula??""},
                    { XEPExcel.EAttribute.SuppressHeaders, excelOptions.suppressHeaders ? "1" : "0"},
                    { XEPExcel.EAttribute.NumOfRecords, excelOptions.numOfRecords.ToString()},
                    { XEPExcel.EAttribute.AllowMacros, excelOptions.allowMacros?"1":"0"}
                }
            };
        }

        /// <summary>
        /// Gets the node that represents this node as XmlElement
        /// </summary>
        /// <returns>XmlElement for this node</returns>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement node = xmlDoc.CreateElement("Excel");
            WriteAttributes(node, xmlDoc);
            return node;
        }     
    }
}
