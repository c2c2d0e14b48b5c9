/*
 * Builds an XML export of named dictionaries. For each name, XDIDict.Create reads the dictionary
 * row, its view row, its tables with their columns, its relations and its user and user-group
 * access rows into an in-memory tree, and GetNode then turns that tree into a "Dictionary"
 * element. ActualExportDictionaries places those elements under a new "Dictionaries" node, hands
 * each dictionary to UserExportManager.AddFrom so one UserExportSettings is accumulated, and
 * reports progress per dictionary. ExportDictionaries creates the base document, exports the
 * dictionaries and then the users, writes the file, and returns any exception as a MyError. Create
 * must run before GetNode, because GetNode walks the lists that Create fills.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using eXPorter2Utils;
using eXPorter2DataSets;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2DataAccess;
using eXPorter2Common.exportImport;
using eXPorter2DataSources;
using eXPorter2Worker;
using eXPorter2Common;

namespace eXPorter2Logic.exportImport
{
    public class DictExportManager : ExportManager
    {
        /// <summary>
        /// Appends one "Dictionary" element per name, in the order of dictNames, and returns the
        /// user settings gathered from all of them. rootNode must belong to a document, because
        /// every element is created through its OwnerDocument. An empty list still appends an empty
        /// "Dictionaries" element and returns settings holding only the default display folder.
        /// </summary>
        public static UserExportSettings ActualExportDictionaries(
            List<string> dictNames, 
            XmlElement rootNode,
            ExportProgress exportProgress)
        {
            // The element is created by the root's own document, because System.Xml refuses to
            // append a node that belongs to another document.
            XmlElement xeDicts = rootNode.OwnerDocument.CreateElement("Dictionaries");
            rootNode.AppendChild(xeDicts);

            // The settings start out with the default display folder from CExportReportManager;
            // users are added to them inside the loop.
            var allUsers = new UserExportSettings(
                eXPorter2Logic.reportExport.CExportReportManager.GenerateDefaultDisplayFolder()
                );

            int iCount = dictNames.Count;
            // The progress total is raised once, before any item is reported. For example, three
            // names add 3, and each OnItemExported call then counts one of those three.
            exportProgress.AddToAllCount(iCount);

            foreach (string dictName in dictNames)
            {
                // Create throws when the dictionary's view row is missing. That stops the loop,
                // leaving the earlier dictionaries already appended; ExportDictionaries turns the
                // exception into a returned MyError, and no file is written.
                XDIDict xdiDict = XDIDict.Create(dictName);
                XmlElement xeDict = xdiDict.GetNode(rootNode.OwnerDocument);
                
                xeDicts.AppendChild(xeDict);

                // Users are merged only after the dictionary's node is built, so a dictionary that
                // fails never adds its users.
                UserExportManager.AddFrom(allUsers, xdiDict);

                exportProgress.OnItemExported();
            }

            return allUsers;
        }

        /// <summary>
        /// Returns null on success and a MyError for any exception. The order matters: dictionaries
        /// are exported first, because their UserExportSettings is the input for the users section,
        /// and the file is written only after both sections are in the document.
        /// </summary>
        public static MyError ExportDictionaries(DictExportSettings exportOptions, ExportProgress exportProgress)
        {
            try
            {
                XmlElement mainNode = CreateExportXmlBase();

                UserExportSettings allDictsUsersExportOptions =
                    ActualExportDictionaries(exportOptions.dictNames, mainNode, exportProgress);

                // The users section is built only from the users collected from the exported
                // dictionaries.
                UserExportManager.ActualExportUsers(
                    allDictsUsersExportOptions, mainNode);

                WriteXmlToFile(exportOptions, mainNode.OwnerDocument);

                return null;
            }
            catch (Exception ex)
            {
                return new MyError(ex);
            }
        }
        
    }



    /// <summary>
    /// Holds one user name that has access to a dictionary, and writes it as a "UserAccessRight"
    /// element with a UserName attribute.
    /// </summary>
    public class XUserAccessRight : ExportNodeWithAttributes<XUserAccessRight.EAttribute>
    {
        public enum EAttribute { UserName }

        public string username;

        private XUserAccessRight(string username)
        {
            this.username = username;
        }

        public static XUserAccessRight Create(string username)
        {
            // The nested initializer "attributes = { ... }" calls Add on the collection the base
            // class already holds; it does not replace that collection, so the collection must
            // exist before this runs.
            return new XUserAccessRight(username)
            {
                attributes =
                {
                    {EAttribute.UserName,   username},
                }
            };
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement eI = xmlDoc.CreateElement("UserAccessRight");
            
            WriteAttributes(eI, xmlDoc);

            return eI;
        }
    }

    /// <summary>
    /// Same as XUserAccessRight, but for a user group, written as a "UserGroupAccessRight" element
    /// with a UsergroupName attribute.
    /// </summary>
    public class XUserGroupAccessRight : ExportNodeWithAttributes<XUserGroupAccessRight.EAttribute>
    {
        public enum EAttribute { UsergroupName }

        public string usergroupName;

        private XUserGroupAccessRight(string usergroupName)
        {
            this.usergroupName = usergroupName;
        }

        public static XUserGroupAccessRight Create(string usergroupName)
        {
            return new XUserGroupAccessRight(usergroupName)
            {
                attributes =
                {
                    {EAttribute.UsergroupName,   usergroupName},
                }
            };
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement eI = xmlDoc.CreateElement("UserGroupAccessRight");

            WriteAttributes(eI, xmlDoc);

            return eI;
        }
    }

    /// <summary>
    /// Holds a dictionary's attributes and four child lists: tables, relations, user rights and
    /// group rights. The lists are filled only by Create and are read by GetNode.
    /// </summary>
    public class XDIDict : ExportNodeWithAttributes<XDIDict.EAttribute>
    {
        public enum EAttribute { DictName, DSN, DriverName, Username, Password, CreatorName, DateCreated, ModificatorName, DateModified, Owner, IsDemo }

        List<XDIDictTable> xdiDictTables;
        List<XDIDictRelation> xdiDictRelations;

        public List<XUserAccessRight> xUserAccessRights;
        public List<XUserGroupAccessRight> xUserGroupAccessRights;

        public string owner;

        private XDIDict(string owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Creates the object in these steps: it reads the dictionary row and the view row, fills
        /// the attributes, then the tables (skipping any Create returns null for), the relations in
        /// their order, the user rights and the group rights. Nullable columns become empty
        /// strings, dates use ExportManager.dateTimeFormat, and IsDemo becomes "1" or "0".
        /// </summary>
        public static XDIDict Create(string dictName)
        {
            ds1.DictionaryRow drDict = CManagerDicts.GetDictionary(dictName);
            dsViewDict.ViewDictionariesRow drViewDict = CManagerDicts.GetViewDictionary(dictName);
            // A missing view row stops the export of this dictionary with an exception that names
            // it.
            if (drViewDict == null)
            {
                throw new Exception(String.Format("drViewDict is null. Dictionary name: '{0}'.", dictName));
            }

            // A null owner becomes an empty string. The value is kept both in the field and as the
            // Owner attribute.
            string owner = drViewDict.IsOwnerNull() ? string.Empty : drViewDict.Owner;

            // Typed DataSet accessors throw on DBNull, so nullable columns are read only behind
            // their IsXNull checks. DictName, DSN, DriverName, DateCreated and IsDemo are read
            // directly.
            XDIDict xdiDict = new XDIDict(owner)
            {
                attributes =
                {
                    {EAttribute.DictName,       drDict.DictName},
                    {EAttribute.DSN,            drDict.DSN},
                    {EAttribute.DriverName,     drDict.DriverName},
                    {EAttribute.Username,       drDict.IsUsernameNull() ?   string.Empty : drDict.Username},
                    {EAttribute.Password,       drDict.IsPasswordNull() ?   string.Empty : drDict.Password},
                    {EAttribute.CreatorName,    drDict.IsCreatorNameNull() ? string.Empty : drDict.CreatorName},
                    {EAttribute.DateCreated,    drDict.DateCreated.ToString(ExportManager.dateTimeFormat)},
                    {EAttribute.ModificatorName,drDict.IsModificatorNameNull() ? string.Empty : drDict.ModificatorName},
                    {EAttribute.DateModified,   drDict.IsDateModifiedNull() ?   string.Empty : drDict.DateModified.ToString(ExportManager.dateTimeFormat)},
                    {EAttribute.Owner,          owner},
                    {EAttribute.IsDemo,         drDict.IsDemo ? "1" : "0"},
                }
            };


            ds1.DictTableDataTable dtTable = CManagerDictTables.GetTables(dictName);
            xdiDict.xdiDictTables = new List<XDIDictTable>(dtTable.Count);
            foreach (ds1.DictTableRow drT in dtTable)
            {
                XDIDictTable xdiDictTable = XDIDictTable.Create(drT);
                // A table whose columns cannot be loaded comes back as null and is left out, so
                // this list can be shorter than dtTable.Count.
                if (xdiDictTable != null)
                {
                    xdiDict.xdiDictTables.Add(xdiDictTable);
                }
            }

            // The driver is looked up by the dictionary's driver name. Its supportsDictSchema flag
            // decides how the relation query is run.
            AnyDB adb = DriverManager.Instance.GetDriverByName(drDict.DriverName).anyDB;
            List<CRelation> viewDictRelations = CManagerDictRelations.GetViewDictRelations(dictName, adb.supportsDictSchema);
            xdiDict.xdiDictRelations = new List<XDIDictRelation>(viewDictRelations.Count);
            for (int i = 0; i < viewDictRelations.Count; i++)
            {
                CRelation cRelation = viewDictRelations[i];
                // The loop position is passed along, so the third relation, for example, is
                // created with index 2.
                xdiDict.xdiDictRelations.Add(XDIDictRelation.Create(cRelation, i));
            }


            // Each table adapter is disposed by using as soon as its rows have been read.
            using (UserDictTableAdapter taUserDict = AdapterManager.Create<UserDictTableAdapter>())
            {
                ds2.UserDictDataTable dtUserDict = taUserDict.GetDataByDictName(dictName);
                xdiDict.xUserAccessRights = new List<XUserAccessRight>(dtUserDict.Count);
                foreach (ds2.UserDictRow drUserDict in dtUserDict)
                {
                    XUserAccessRight xUserAccessRight = XUserAccessRight.Create(drUserDict.UserName);

                    xdiDict.xUserAccessRights.Add(xUserAccessRight);
                }
            }

            using (UsergroupDictTableAdapter taUsergroupDict = AdapterManager.Create<UsergroupDictTableAdapter>())
            {
                ds2.UsergroupDictDataTable dtUsergroupDict = taUsergroupDict.GetDataByDictName(dictName);
                xdiDict.xUserGroupAccessRights = new List<XUserGroupAccessRight>(dtUsergroupDict.Count);
                foreach (ds2.UsergroupDictRow drUserDict in dtUsergroupDict)
                {
                    XUserGroupAccessRight xUserGroupAccessRight = XUserGroupAccessRight.Create(drUserDict.UsergroupName);

                    xdiDict.xUserGroupAccessRights.Add(xUserGroupAccessRight);
                }
            }


            return xdiDict;
        }

        /// <summary>
        /// Writes the dictionary attributes, then the children DictTables, DictRelations,
        /// UserAccessRights and UserGroupAccessRights, in that order. Each container element is
        /// written even when its list is empty. The object must come from Create, because foreach
        /// over a list that was never filled throws.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement xeDict = xmlDoc.CreateElement("Dictionary");
            WriteAttributes(xeDict, xmlDoc);

            XmlElement xeDictTables = xmlDoc.CreateElement("DictTables");
            foreach (XDIDictTable xdiDictTable in this.xdiDictTables)
            {
                XmlElement xeDictTable = xdiDictTable.GetNode(xmlDoc);
                xeDictTables.AppendChild(xeDictTable);
            }
            xeDict.AppendChild(xeDictTables);


            XmlElement xeDictRelations = xmlDoc.CreateElement("DictRelations");
            foreach (XDIDictRelation xdiDictRelation in this.xdiDictRelations)
            {
                XmlElement xeDictRelation = xdiDictRelation.GetNode(xmlDoc);
                xeDictRelations.AppendChild(xeDictRelation);
            }
            xeDict.AppendChild(xeDictRelations);


            XmlElement xeUserAccessRights = xmlDoc.CreateElement("UserAccessRights");
            foreach (XUserAccessRight xUserAccessRight in this.xUserAccessRights)
            {
                XmlElement xeUserAccessRight = xUserAccessRight.GetNode(xmlDoc);
                xeUserAccessRights.AppendChild(xeUserAccessRight);
            }
            xeDict.AppendChild(xeUserAccessRights);

            XmlElement xeUserGroupAccessRights = xmlDoc.CreateElement("UserGroupAccessRights");
            foreach (XUserGroupAccessRight xUserGroupAccessRight in this.xUserGroupAccessRights)
            {
                XmlElement xeUserGroupAccessRight = xUserGroupAccessRight.GetNode(xmlDoc);
                xeUserGroupAccessRights.AppendChild(xeUserGroupAccessRight);
            }
            xeDict.AppendChild(xeUserGroupAccessRights);


            return xeDict;
        }

    }

    /// <summary>
    /// Holds one dictionary table's attributes and its columns, exported as a "DictTable" element
    /// with a "DictColumns" child.
    /// </summary>
    class XDIDictTable : ExportNodeWithAttributes<XDIDictTable.EAttribute>
    {
        public enum EAttribute { Sequence, TableSchema, TableName, Description, IsView }

        List<XDIDictColumn> xdiDictColumns;

        private XDIDictTable() { }

        /// <summary>
        /// Fills the attributes first, then loads the columns by dictionary name, schema and table
        /// name. If that lookup returns null, it returns null and the caller drops the table. An
        /// empty column table still gives a table with an empty column list.
        /// </summary>
        public static XDIDictTable Create(ds1.DictTableRow drTable)
        {
            XDIDictTable xdiDictT = new XDIDictTable();
            
            xdiDictT.attributes.Add(EAttribute.Sequence,        drTable.Sequence.ToString());
            xdiDictT.attributes.Add(EAttribute.TableSchema,     drTable.TableSchema);
            xdiDictT.attributes.Add(EAttribute.TableName,       drTable.TableName);
            xdiDictT.attributes.Add(EAttribute.Description,     drTable.Description);
            xdiDictT.attributes.Add(EAttribute.IsView,          drTable.IsView ? "1" : "0");

            ds1.DictColumnDataTable dtColumn = CManagerDictColumns.GetColumns(drTable.DictName, drTable.TableSchema, drTable.TableName);
            if (dtColumn == null)
            {
                return null;
            }
            xdiDictT.xdiDictColumns = new List<XDIDictColumn>(dtColumn.Count);
            foreach (ds1.DictColumnRow drC in dtColumn)
            {
                // The dictionary name, schema and table name are passed to each column together
                // with its row.
                XDIDictColumn xdiDictC = XDIDictColumn.Create(
                    drTable.DictName, drTable.TableSchema, drTable.TableName, drC);

                xdiDictT.xdiDictColumns.Add(xdiDictC);
            }

            return xdiDictT;
        }

        /// <summary>
        /// Each column is written through its own GetNode, in load order, under a single
        /// "DictColumns" element.
        /// </summary>
        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            XmlElement xeDictTable = xmlDoc.CreateElement("DictTable");
            WriteAttributes(xeDictTable, xmlDoc);

            XmlElement xeDictColumns = xmlDoc.CreateElement("DictColumns");
            foreach (XDIDictColumn xdiDictColumn in this.xdiDictColumns)
            {
                XmlElement xeDictColumn = xdiDictColumn.GetNode(xmlDoc);
                xeDictColumns.AppendChild(xeDictColumn);
            }
            xeDictTable.AppendChild(xeDictColumns);

            return xeDictTable;
        }
    }
}
