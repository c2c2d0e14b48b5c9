/*
 * Rebuilds import objects from an exported XML description of an EP. XEPEP_Import reads the EP
 * element's attributes and its Description, UserQuery and access-right children. It hands the
 * ExportOptions and Report elements to their own importers. XEPExportOptions_Import then builds
 * one importer per format element that is present. Required attributes go through the _NonNull
 * loaders. Optional ones use loaders whose null result is replaced with a default through ??, or
 * through a default argument.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Everything is read in the constructor. The public fields are the result, and they are not
    /// changed afterwards here.
    /// </summary>
    public class XEPEP_Import : X_Import
    {
        public string epName;
        public string epTypeName;
        public bool allowModify;
        public string dateTimeFormat;

        public bool usableInDrilldown;
        public bool isHiddenFromMediumUsers;

        public string description;
        public string userQuery;
        public bool isDemo;
        public ESimpleTimePeriod simpleTimePeriod;

        public XEPExportOptions_Import xepExportOptions;
        public XEPReport_Import xepReport;

        public List<XUserAccessRight_Import> xUserAccessRights;
        public List<XUserGroupAccessRight_Import> xUserGroupAccessRights;

        public XEPEP_Import(XmlNode epNode)
        {
            epName = LoadString_NonNull(epNode.Attributes, AttrName(XEPEP.EAttribute.EPName));
            epTypeName = LoadString(epNode.Attributes, AttrName(XEPEP.EAttribute.EPTypeName));
            allowModify = LoadBool_NonNull(epNode.Attributes, AttrName(XEPEP.EAttribute.AllowModify));
            dateTimeFormat = LoadString(epNode.Attributes, AttrName(XEPEP.EAttribute.DateTimeFormat));

            // A missing attribute counts as false for both flags.
            usableInDrilldown = LoadBool(epNode.Attributes, AttrName(XEPEP.EAttribute.UsableInDrilldown)) ?? false;
            isHiddenFromMediumUsers = LoadBool(epNode.Attributes, AttrName(XEPEP.EAttribute.IsHiddenFromMediumUsers)) ?? false;

            isDemo = LoadBool(epNode.Attributes, AttrName(XEPEP.EAttribute.IsDemo), false);
            // If the enum loader yields no value, for example because the attribute is absent, the
            // period falls back to ESimpleTimePeriod.TodayOnary.
            simpleTimePeriod = LoadEnumFromName<ESimpleTimePeriod>(LoadString(epNode.Attributes, AttrName(XEPEP.EAttribute.SimpleTimePeriod))) ?? ESimpleTimePeriod.TodayOnary;

            XmlNode descriptionNode, userQueryNode, exportOptionsNode, reportNode;
            descriptionNode = epNode.SelectSingleNode("Description");
            // An empty element is treated like a missing one: description stays null rather than
            // "".
            if (descriptionNode != null && descriptionNode.InnerText.Length > 0) description = descriptionNode.InnerText;
            userQueryNode = epNode.SelectSingleNode("UserQuery");
            if (userQueryNode != null && userQueryNode.InnerText.Length > 0) userQuery = userQueryNode.InnerText;

            // The ExportOptions element is required. XEPExportOptions_Import calls
            // SelectSingleNode on the node it receives without checking it for null.
            exportOptionsNode = epNode.SelectSingleNode("ExportOptions");
            xepExportOptions = new XEPExportOptions_Import(exportOptionsNode);

            reportNode = epNode.SelectSingleNode("Report");
            xepReport = new XEPReport_Import(reportNode);

            // Trim/case settings held by the report take precedence. Only when the report has none
            // are the UseCase and UseTrim attributes of the EP element used, and only when both of
            // them are present.
            if (xepReport.GetTrimCaseSettings(null) == null)
            {
                bool? useCase = LoadBool(epNode.Attributes, AttrName(XEPEP.EAttribute.UseCase));
                bool? useTrim = LoadBool(epNode.Attributes, AttrName(XEPEP.EAttribute.UseTrim));
                if (useCase != null && useTrim != null) xepReport.SetTrimCaseSettings(new TrimCaseSettings(false, false, useCase.Value, useTrim.Value));
            }

            XmlNodeList accessRightNodes;
            accessRightNodes = epNode.SelectNodes("UserAccessRights/UserAccessRight");
            // SelectNodes returns an empty list when nothing matches, so each access-right list
            // ends up empty rather than null. Its capacity is preset to the number of matches.
            this.xUserAccessRights = new List<XUserAccessRight_Import>(accessRightNodes.Count);
            foreach (XmlNode accessRightNode in accessRightNodes)
            {
                XUserAccessRight_Import xAccessRight = new XUserAccessRight_Import(accessRightNode);
                this.xUserAccessRights.Add(xAccessRight);
            }

            accessRightNodes = epNode.SelectNodes("UserGroupAccessRights/UserGroupAccessRight");
            this.xUserGroupAccessRights = new List<XUserGroupAccessRight_Import>(accessRightNodes.Count);
            foreach (XmlNode accessRightNode in accessRightNodes)
            {
                XUserGroupAccessRight_Import xAccessRight = new XUserGroupAccessRight_Import(accessRightNode);
                this.xUserGroupAccessRights.Add(xAccessRight);
            }
        }
    }

    /// <summary>
    /// Each format element is optional. A field stays null when its element is absent, so null
    /// means the format has no settings.
    /// </summary>
    public class XEPExportOptions_Import : X_Import
    {
        public XEPAccess_Import xepAccess;
        public XEPCsv_Import xepCsv;
        public XEPExcel_Import expExcel;
        public XEPHtml_Import xepHtml;
        public XEPSqlServer_Import xepSqlServer;
        public XEPText_Import xepText;
        public XEPXml_Import xepXml;

        public XEPExportOptions_Import(XmlNode exportOptionsNode)
        {
            XmlNode node;
            node = exportOptionsNode.SelectSingleNode("Access");
            xepAccess = (node != null) ? new XEPAccess_Import(node) : null;
            node = exportOptionsNode.SelectSingleNode("CSV");
            xepCsv = (node != null) ? new XEPCsv_Import(node) : null;
            node = exportOptionsNode.SelectSingleNode("Excel");
            expExcel = (node != null) ? new XEPExcel_Import(node) : null;
            node = exportOptionsNode.SelectSingleNode("HTML");
            xepHtml = (node != null) ? new XEPHtml_Import(node) : null;
            node = exportOptionsNode.SelectSingleNode("SQLServer");
            xepSqlServer = (node != null) ? new XEPSqlServer_Import(node) : null;
            node = exportOptionsNode.SelectSingleNode("Text");
            xepText = (node != null) ? new XEPText_Import(node) : null;
            node = exportOptionsNode.SelectSingleNode("XML");
            xepXml = (node != null) ? new XEPXml_Import(node) : null;
        }
    }

    public class XEPAccess_Import : X_Import
    {
        public string destFolder;
        public string databaseName;
        public string tableName;
        public EAccessReplace replace;
        public bool use2007FileFormat;

        public XEPAccess_Import(XmlNode accessNode)
        {
            destFolder = LoadString_NonNull(accessNode.Attributes, AttrName(XEPAccess.EAttribute.DestFolder));
            databaseName = LoadString_NonNull(accessNode.Attributes, AttrName(XEPAccess.EAttribute.DatabaseName));
            tableName = LoadString_NonNull(accessNode.Attributes, AttrName(XEPAccess.EAttribute.TableName));
            // Replace is required and must parse to an EAccessReplace name.
            replace = LoadEnumFromName_NonNull<EAccessReplace>(
                LoadString_NonNull(accessNode.Attributes, AttrName(XEPAccess.EAttribute.Replace)));
            use2007FileFormat = LoadBool(accessNode.Attributes, AttrName(XEPAccess.EAttribute.Use2007FileFormat), false);
        }
    }

    public class XEPCsv_Import : X_Import
    {
        public string destFolder;
        public string filename;
        public bool includeHeaders;
        public string colDelimiter;
        public string outputFileCopyFormula;

        public XEPCsv_Import(XmlNode csvNode)
        {
            destFolder = LoadString_NonNull(csvNode.Attributes, AttrName(XEPCsv.EAttribute.DestFolder));
            filename = LoadString_NonNull(csvNode.Attributes, AttrName(XEPCsv.EAttribute.Filename));
            // Defaults apply when the attribute is absent: headers are on and the delimiter is a
            // comma.
            includeHeaders = LoadBool(csvNode.Attributes, AttrName(XEPCsv.EAttribute.IncludeHeaders)) ?? true;
            colDelimiter = LoadString(csvNode.Attributes, AttrName(XEPCsv.EAttribute.ColDelimiter)) ?? ",";
            outputFileCopyFormula = LoadString(csvNode.Attributes, AttrName(XEPCsv.EAttribute.OutputFileCopyFormula));
        }
    }
}
