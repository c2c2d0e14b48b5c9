/*
 * Exports an LP line that opens an EP, together with the LP variables attached to that line.
 * Create resolves the line's report id to dictionary and EP names through the whole EP list, then
 * builds one XLPLPVariable per variable row. GetNode later writes a LineEP element whose
 * LPVariables child holds each variable's node in row order. A variable that copies its value from
 * another line records that line by its sequence number rather than by its database id.
 */
using static eXPorter2DataSets.ds1;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Logic.variables;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace eXPorter2Logic.exportImport 
{
    internal class XLPLPLineOpenEP : ExportNodeWithAttributes<XLPLPLineOpenEP.EAttribute>, IXLPLPLineDetails
    {
        public enum EAttribute 
        {
            DictName,
            EPName
        }

        List<XLPLPVariable> xlpLPVariables;

        private XLPLPLineOpenEP() 
        {
        }

        public static XLPLPLineOpenEP Create(LPLineRow drLPLine)
        {
            var param = eXPorter2DataAccess.CManagerLP.GetLPLineParamEP(drLPLine.IDLPLine);
            int idReport = param.IDReport;
            var eps = eXPorter2DataAccess.CManagerReport.GetWholeEPList();
            // Select filters the whole EP list on the report id, as in "IDReport=42", and [0]
            // throws IndexOutOfRangeException when no EP has that id.
            var ep = (eXPorter2DataSets.dsViewReport.ViewEPListRow)eps.Select(String.Format("{0}={1}", eps.IDReportColumn.ColumnName, idReport))[0];

            XLPLPLineOpenEP xlpLPLineOpenEP = new XLPLPLineOpenEP();
            xlpLPLineOpenEP.attributes.Add(EAttribute.DictName, ep.DictName);
            xlpLPLineOpenEP.attributes.Add(EAttribute.EPName, ep.EPName);
            {
                LPVariableDataTable lpVariables;
                using (LPVariableTableAdapter adapter = eXPorter2DataAccess.AdapterManager.Create<LPVariableTableAdapter>())
                {
                    lpVariables = adapter.GetDataByIDLPLine(drLPLine.IDLPLine);
                }
                xlpLPLineOpenEP.xlpLPVariables = new List<XLPLPVariable>(lpVariables.Count);
                // The line's own table is passed down so each variable can look up its copy-source
                // line among the same loaded LP lines.
                LPLineDataTable dtLPLines = (LPLineDataTable)drLPLine.Table;
                foreach(LPVariableRow drLPVar in lpVariables)
                {
                    xlpLPLineOpenEP.xlpLPVariables.Add(XLPLPVariable.Create(drLPVar, dtLPLines));
                }
                    

                return xlpLPLineOpenEP;
            }
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            var xmlRootNode = xmlDoc.CreateElement("LineEP");
            WriteAttributes(xmlRootNode, xmlDoc);

            var xmlVariables = xmlDoc.CreateElement("LPVariables");
            XmlElement xmlLPVariable;
            foreach (XLPLPVariable xlpLPVariable in xlpLPVariables)
            {
                xmlLPVariable = xlpLPVariable.GetNode(xmlDoc);
                xmlVariables.AppendChild(xmlLPVariable);
            }
            xmlRootNode.AppendChild(xmlVariables);

            return xmlRootNode;
        }
    }

    internal class XLPLPVariable : ExportNodeWithAttributes<XLPLPVariable.EAttribute>
    {
        public enum EAttribute
        {
            VariableOwner,
            VariableName,
            CopyFromVarLineSequence,
            CopyFromVarOwner,
            CopyFromVarName
        }

        /// <summary>
        /// Raw value markup of the variable. GetNode inserts it as InnerXml, so it must parse as
        /// XML content or GetNode throws.
        /// </summary>
        string valueXml;
        
        

        private XLPLPVariable() 
        {
        }

        public static XLPLPVariable Create(LPVariableRow drLPVar, LPLineDataTable dtLPLines)
        {
            CVariableRuntime varRuntime = ManagerVariables.GetRuntimeVar(drLPVar.IDVarRuntime);
            string varName = varRuntime.Name;
            string varOwner = varRuntime.Owner;

            XLPLPVariable xlpLPVariable = new XLPLPVariable();
            {// Variable identification
                xlpLPVariable.attributes.Add(EAttribute.VariableOwner, varOwner);
                xlpLPVariable.attributes.Add(EAttribute.VariableName, varName);
            }
            xlpLPVariable.valueXml = drLPVar.Value;

            // Copy-source attributes are added only when both the source line id and the source
            // runtime variable id are set. If either is null, the variable is exported with its
            // identification and value only.
            if (!drLPVar.IsIDLPLineCopyNull() && !drLPVar.IsIDVarRuntimeCopyNull())
            {
                {
                    int varLineSequence;
                    {
                        // The source line id is translated into that line's Sequence within the
                        // same table: IDLPLineCopy 17 matching a row with Sequence 3 exports
                        // CopyFromVarLineSequence "3". When there is no match, an exception is
                        // thrown.
                        LPLineRow[] drLPLines = (LPLineRow[])dtLPLines.Select(String.Format("{0}={1}", dtLPLines.IDLPLineColumn.ColumnName, drLPVar.IDLPLineCopy));
                        if (drLPLines.Length > 0)
                        {
                            varLineSequence = drLPLines[0].Sequence;
                        }
                        else
                        {
                            throw new Exception("LP Variable copying value from a non-existing LP Line.");
                        }
                    }

                    string copyFromVarName, copyFromVarOwner;
                    CVariableRuntime copyFromVarRuntime = ManagerVariables.GetRuntimeVar(drLPVar.IDVarRuntimeCopy);
                    if (copyFromVarRuntime != null)
                    {
                        copyFromVarName = copyFromVarRuntime.Name;
                        copyFromVarOwner = copyFromVarRuntime.Owner;
                    }
                    else
                    {
                        throw new Exception("LP Variable copying value from a non-existing Runtime Variable.");
                    }

                    xlpLPVariable.attributes.Add(EAttribute.CopyFromVarLineSequence, varLineSequence.ToString());
                    xlpLPVariable.attributes.Add(EAttribute.CopyFromVarOwner, copyFromVarOwner);
                    xlpLPVariable.attributes.Add(EAttribute.CopyFromVarName, copyFromVarName);
                }
            }
                        
            return xlpLPVariable;
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            var xmlRootNode = xmlDoc.CreateElement("LPVariable");
            WriteAttributes(xmlRootNode, xmlDoc);

            var xmlValue = xmlDoc.CreateElement("ValueXml");
            // InnerXml parses valueXml as child markup of ValueXml rather than escaping it as
            // text, unlike the process parameter value, which is set through InnerText.
            xmlValue.InnerXml = valueXml;
            xmlRootNode.AppendChild(xmlValue);

            return xmlRootNode;
        }
    }
}
