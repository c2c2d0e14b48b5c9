/*
 * Serialises a user process and its parameters. XLPUserProcess.Create finds the process row by id
 * in the full process table and copies its fields into attributes. It builds one
 * XLPUserProcessParam per row returned by GetLPProcessParams. GetNode writes UserProcess with a
 * UserProcessParams child holding one attribute-only element per parameter.
 */
using eXPorter2Common;
using eXPorter2Common.exportImport;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;

namespace eXPorter2Logic.exportImport
{
    class XLPUserProcess : ExportNodeWithAttributes<XLPUserProcess.EAttribute>
    {
        public enum EAttribute 
        {
            Name,
            ProgramName,
            ClassName,
            FuncName,
            IsDLL,
            CreatorName,
            CreatesLink
        }

        private List<XLPUserProcessParam> xlpUserProcessParams;

        private XLPUserProcess() { }

        /// <summary>
        /// Reloads the whole process table on each call and takes the first row whose id matches,
        /// with no check. The id must therefore exist, which GetIDProcessList's own lookup already
        /// requires.
        /// </summary>
        public static XLPUserProcess Create(int idProcess)
        {
            ds1.ProcessDataTable dt = CManagerProcesses.GetProcesses();
            ds1.ProcessRow drProcess = (ds1.ProcessRow)dt.Select(string.Format("{0}={1}",
                    dt.IDProcessColumn.ColumnName, idProcess))[0];

            XLPUserProcess ret = new XLPUserProcess();

            ret.attributes.Add(EAttribute.Name, drProcess.Name);
            ret.attributes.Add(EAttribute.ProgramName, drProcess.ProgramName);
            // Optional text fields become empty strings when null. IsDLL and CreatesLink are
            // written as "1" or "0".
            ret.attributes.Add(EAttribute.ClassName, drProcess.IsClassNameNull() ? string.Empty : drProcess.ClassName);
            ret.attributes.Add(EAttribute.FuncName, drProcess.IsFuncNameNull() ? string.Empty : drProcess.FuncName);
            ret.attributes.Add(EAttribute.IsDLL, drProcess.IsDLL ? "1" : "0");
            ret.attributes.Add(EAttribute.CreatorName, drProcess.IsCreatorNameNull() ? string.Empty : drProcess.CreatorName);
            ret.attributes.Add(EAttribute.CreatesLink, drProcess.CreatesLink ? "1" : "0");

            //UserProcessParams
            ds1.ProcessParamDataTable dtProcessParams = CManagerProcesses.GetLPProcessParams(idProcess);
            // Parameters keep the order GetLPProcessParams returns. No parameters gives an empty
            // UserProcessParams element.
            ret.xlpUserProcessParams = new List<XLPUserProcessParam>(dtProcessParams.Count);
            foreach (ds1.ProcessParamRow drProcessParam in dtProcessParams)
            {
                ret.xlpUserProcessParams.Add(XLPUserProcessParam.Create(drProcessParam));
            }

            return ret;
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement rootNode = xmlDoc.CreateElement("UserProcess");
            WriteAttributes(rootNode, xmlDoc);

            XmlElement node = xmlDoc.CreateElement("UserProcessParams");
            foreach (XLPUserProcessParam up in xlpUserProcessParams)
            {
                XmlElement childNode = up.GetNode(xmlDoc);
                node.AppendChild(childNode);
            }
            rootNode.AppendChild(node);

            return rootNode;
        }
    }

    class XLPUserProcessParam : ExportNodeWithAttributes<XLPUserProcessParam.EAttribute>
    {
        public enum EAttribute
        {
            Sequence,
            ParamName,
            FileFilter,
            DefaultValue,
            Required
        }

        private XLPUserProcessParam() { }
        

        /// <summary>
        /// The ExtFilter column is exported under the FileFilter attribute and the Name column as
        /// ParamName. Null filter or default values become empty strings.
        /// </summary>
        public static XLPUserProcessParam Create(ds1.ProcessParamRow drProcessParam)
        {
            return new XLPUserProcessParam
            {
                attributes =
                {
                    {EAttribute.Sequence,drProcessParam.Sequence.ToString()},
                    {EAttribute.ParamName,drProcessParam.Name},
                    {EAttribute.FileFilter,drProcessParam.IsExtFilterNull()?string.Empty:drProcessParam.ExtFilter},
                    {EAttribute.DefaultValue,drProcessParam.IsDefaultValueNull()?string.Empty:drProcessParam.DefaultValue},
                    {EAttribute.Required,drProcessParam.Required?"1":"0"}
                }
            };
        }

        /// <summary>
        /// A parameter has no child elements; its data is written only as attributes.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement rootNode = xmlDoc.CreateElement("UserProcessParam");
            WriteAttributes(rootNode, xmlDoc);

            return rootNode;
        }
    }
}
