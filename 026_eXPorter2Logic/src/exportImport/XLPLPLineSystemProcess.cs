/*
 * Exports a system-process LP line as a LineProcess element with a ProcessType child and a
 * LineProcessParams list. Create looks up the process referenced by the line and describes it by
 * its built-in system id, or by its name when that id is null. It then wraps each stored parameter
 * value. GetNode assembles the elements in that fixed order and appends each parameter in the
 * order the data layer returned them.
 */
using static eXPorter2DataSets.ds1;
using eXPorter2DataSets.ds1TableAdapters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace eXPorter2Logic.exportImport
{
    internal class XLPLPLineSystemProcess : IXLPLPLineDetails
    {
        IXLPLPLineProcessType xlpLPLineProcessType;
        List<XLPLPLineProcessParam> xlpLPLineProcessParams;

        private XLPLPLineSystemProcess()
        {
        }

        public static XLPLPLineSystemProcess Create(LPLineRow drLPLine)
        {
            var dt = eXPorter2DataAccess.CManagerLP.GetLPLineParamSystemProc(drLPLine.IDLPLine);
            int idProc = dt.IDProcess;
            ProcessDataTable dtProcesses = eXPorter2DataAccess.CManagerProcesses.GetProcesses();
            // Select filters all processes by id, as in "IDProcess=5", and [0] throws
            // IndexOutOfRangeException when no process matches.
            ProcessRow processRow = (ProcessRow)dtProcesses.Select(
                String.Format("{0}={1}",
                    dtProcesses.IDProcessColumn.ColumnName,
                    idProc)
                )[0];
            XLPLPLineSystemProcess xlpLPLineSystemProcess = new XLPLPLineSystemProcess();
            // A process with a SystemProcId is exported by that id alone; only processes without
            // one are exported by Name.
            if (!processRow.IsSystemProcIdNull())
            {
                xlpLPLineSystemProcess.xlpLPLineProcessType = XLPLPLineSystemProcessSys.Create(processRow.SystemProcId);
            }
            else
            {
                xlpLPLineSystemProcess.xlpLPLineProcessType = XLPLPLineSystemProcessUser.Create(processRow.Name);
            }
            LPLineParamSystemProcParamsDataTable paramsDt = eXPorter2DataAccess.CManagerLP.GetLPLineParamSystemProcParamValues(drLPLine.IDLPLine);
            // Capacity is preset to the row count, and one XLPLPLineProcessParam is created per
            // parameter row.
            xlpLPLineSystemProcess.xlpLPLineProcessParams = new List<XLPLPLineProcessParam>(paramsDt.Count);
            foreach (LPLineParamSystemProcParamsRow drParam in paramsDt)
            {
                xlpLPLineSystemProcess.xlpLPLineProcessParams.Add(XLPLPLineProcessParam.Create(drParam));
            }
            
            return xlpLPLineSystemProcess;
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            var xmlRootNode = xmlDoc.CreateElement("LineProcess");

            var xmlType = xmlDoc.CreateElement("ProcessType");
            // The ProcessType wrapper is appended before the parameters, so it comes first among
            // the children.
            xmlRootNode.AppendChild(xmlType);
            var xmlTypeDef = xlpLPLineProcessType.GetNode(xmlDoc);
            xmlType.AppendChild(xmlTypeDef);

            var xmlParams = xmlDoc.CreateElement("LineProcessParams");
            xmlRootNode.AppendChild(xmlParams);
            XmlElement xmlParam;
            foreach (XLPLPLineProcessParam param in xlpLPLineProcessParams)
            {
                xmlParam = param.GetNode(xmlDoc);
                xmlParams.AppendChild(xmlParam);
            }

            return xmlRootNode;
        }
    }

    /// <summary>
    /// Refers to a built-in process by its numeric id.
    /// </summary>
    internal class XLPLPLineSystemProcessSys : ExportNodeWithAttributes<XLPLPLineSystemProcessSys.EAttribute>, IXLPLPLineProcessType
    {
        public enum EAttribute
        {
            SystemProcId
        }

        private XLPLPLineSystemProcessSys()
        {
        }

        public static XLPLPLineSystemProcessSys Create(int systemProcId)
        {
            return new XLPLPLineSystemProcessSys() { attributes = { { XLPLPLineSystemProcessSys.EAttribute.SystemProcId, systemProcId.ToString() } } };
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            var xmlRootNode = xmlDoc.CreateElement("SystemProcess");
            WriteAttributes(xmlRootNode, xmlDoc);

            return xmlRootNode;
        }
    }

    /// <summary>
    /// Refers to a process without a system id by its name, in a UserProcessRef element.
    /// </summary>
    internal class XLPLPLineSystemProcessUser : ExportNodeWithAttributes<XLPLPLineSystemProcessUser.EAttribute>, IXLPLPLineProcessType
    {
        public enum EAttribute
        {
            ProcessName
        }

        private XLPLPLineSystemProcessUser()
        {
        }

        public static XLPLPLineSystemProcessUser Create(string processName)
        {
            return new XLPLPLineSystemProcessUser() { attributes = { { XLPLPLineSystemProcessUser.EAttribute.ProcessName, processName } } };
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            var xmlRootNode = xmlDoc.CreateElement("UserProcessRef");
            WriteAttributes(xmlRootNode, xmlDoc);

            return xmlRootNode;
        }
    }

    internal class XLPLPLineProcessParam : ExportNodeWithAttributes<XLPLPLineProcessParam.EAttribute>
    {
        public enum EAttribute
        {
            Sequence
        }

        /// <summary>
        /// Parameter value, written as the escaped text of the Value element so that markup
        /// characters in it survive as literal text.
        /// </summary>
        string value;

        private XLPLPLineProcessParam()
        {
        }

        public static XLPLPLineProcessParam Create(LPLineParamSystemProcParamsRow drParam)
        {
            // Sequence keeps the parameter's position, so sequence 1 becomes attribute value "1".
            // The value itself is not an attribute but goes into a child element.
            return new XLPLPLineProcessParam() 
            { 
                attributes = { { EAttribute.Sequence, drParam.Sequence.ToString() } }, 
                value = drParam.ParamValue 
            };
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            var xmlRootNode = xmlDoc.CreateElement("LineProcessParam");
            WriteAttributes(xmlRootNode, xmlDoc);

            var xmlValue = xmlDoc.CreateElement("Value");
            xmlValue.InnerText = value;
            xmlRootNode.AppendChild(xmlValue);

            return xmlRootNode;
        }
    }
}
