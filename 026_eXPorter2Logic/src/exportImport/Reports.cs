/*
 * Shared types for report import and export. They are an AM/PM enum, interfaces whose implementers
 * write themselves as an XmlElement created from a given XmlDocument, empty marker interfaces for
 * imported criteria values, and ISysTabColProvider, which supplies the database access, tables,
 * views, columns and column types needed while importing a dictionary.
 */
using System.Xml;
using eXPorter2DataRepo;
using eXPorter2Utils;
using static eXPorter2DataSets.dsViewDict;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Logic.sql;

namespace eXPorter2Logic.exportImport
{
    public enum EAMPM
    {
        pm,
        /// <summary>
        /// AM and PM are aliases, so pm and PM are both 0 and am and AM are both 1. Parsing either
        /// spelling gives the same value, but ToString on a value may return either of its names.
        /// </summary>
        am, AM = am, PM = pm
    }

    public interface IXEPReportTable
    {
        XmlElement GetNode(XmlDocument xmlDoc);
    }

    public interface XEPReportCriteriaValue_Import { }

    public interface XDIDictCriteriaValue_Import { }

    internal interface IXEPReportCriteriaValue
    {
        XmlElement GetNode(XmlDocument xmlDoc);
    }

    internal interface ISysTabColProvider
    {
        /// <summary>
        /// On failure the error is reported through the out parameter rather than as a return
        /// value.
        /// </summary>
        SysTablesViewsDataTable GetTablesViews(DictImportItem dictImportItem, eXPorter2DataSources.AnyDB anyDB, string dictToUpdate, out MyError error);
        SysColumnsDataTable GetColumns(DictImportItem dictImportItem, string ownerName, string tableName, string dictToUpdate, eXPorter2DataSources.AnyDB anyDB, bool selectColumns);
        EColumnType GetColumnType(eXPorter2DataSources.AnyDB anyDB, SysColumnsRow drColumn, XDIDictColumn_Import xdiDictColumn);
        eXPorter2DataSources.AnyDB GetAnyDB(DictImportItem dictImportItem, out MyError error);
    }

    internal interface IXLPLPLineDetails
    {
        XmlElement GetNode(XmlDocument xmlDoc);
    }

    internal interface IXLPLPLineProcessType
    {
        XmlElement GetNode(XmlDocument xmlDoc);
    }

    internal interface IXLPLPLineProcessControlAction
    {
        XmlElement GetNode(XmlDocument xmlDoc);
    }
}
