/*
 * Reads an exported dictionary from XML into a tree of import objects: the dictionary, its tables
 * with columns and column criteria, its relations with their joins, and the users and user groups
 * given access. Each constructor reads its attributes through the X_Import loaders, builds its
 * children from fixed child-node paths and sorts most of them by their sequence attribute. Tables
 * and relations keep the names from the file and may carry new names, and their name properties
 * prefer a non-empty new name. PropagateDictSchemaTableMapping copies table new names into
 * relations at the moment it runs, so it belongs after any renaming. LPImportSettings holds the LP
 * import choices and a per-run cache of the owners and rights of local LPs being replaced, which
 * OnStartImport empties.
 */
using System;
using System.Collections.Generic;
using eXPorter2Common;
using System.Xml;
using System.Linq;
using eXPorter2Utils;
using System.Data;
using eXPorter2DataSets;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2Logic.sql;
using eXPorter2DataAccess;

namespace eXPorter2Logic.exportImport
{
	/// <summary>
	/// Carries the values needed to create a report from an import: names and dates, query texts,
	/// report items, columns, relations, criteria, the runVarSequence list and the distinct and
	/// trim/case settings. The constructor stores each argument as given, keeping references to the
	/// tables and lists passed in.
	/// </summary>
	public class ReportCreationData
	{
		public string newDictName;

		public string creatorName;
		public DateTime dateCreated;
		public string modificatorName;
		public DateTime? dateModified;
		public string queryText;

		public string queryTextForUseInUserQuery;
		public string queryTextForDrilldown;
		public dsViewReport.ViewReportItemDataTable dtReportItems;
		public CReportColumns reportColumns;
		public dsViewReport.ViewReportRelationDataTable dtRelations;
		public List<ReportCriteria<IField>> criterias;
		public List<int> runVarSequence;
		public bool distinct;
		public TrimCaseSettings trimCaseSettings;
		public bool criteriasNeedConverting;

		public ReportCreationData(string newDictName, string creatorName, DateTime dateCreated, string modificatorName, DateTime? dateModified, string queryText, string queryTextForUseInUserQuery, string queryTextForDrilldown, dsViewReport.ViewReportItemDataTable dtReportItems, CReportColumns reportColumns, dsViewReport.ViewReportRelationDataTable dtRelations, List<ReportCriteria<IField>> criterias, List<int> runVarSequence, bool distinct, TrimCaseSettings trimCaseSettings, bool criteriasNeedConverting)
		{
			this.newDictName = newDictName;
			this.creatorName = creatorName;
			this.dateCreated = dateCreated;
			this.modificatorName = modificatorName;
			this.dateModified = dateModified;
			this.queryText = queryText;
			this.queryTextForUseInUserQuery = queryTextForUseInUserQuery;
			this.queryTextForDrilldown = queryTextForDrilldown;
			this.dtReportItems = dtReportItems;
			this.reportColumns = reportColumns;
			this.dtRelations = dtRelations;
			this.criterias = criterias;
			this.runVarSequence = runVarSequence;
			this.distinct = distinct;
			this.trimCaseSettings = trimCaseSettings;
			this.criteriasNeedConverting = criteriasNeedConverting;
		}
	}

	/// <summary>
	/// Root of an imported dictionary. Only the constructor fills it, and
	/// PropagateDictSchemaTableMapping later links its relations to its tables.
	/// </summary>
	public class XDIDict_Import : X_Import
	{
		////dictionary attributes
		public string dictName;
		public string dsn;
		public string driverName;
		public string username;
		public string password;
		public string creatorName;
		public DateTime dateCreated;
		public string modificatorName;
		public DateTime? dateModified;
		public string owner;
		public bool isDemo;

		public List<XDIDictTable_Import> xdiDictTables;
		public List<XDIDictRelation_Import> xdiDictRelations;

		////dictionary rights
		public List<XUserAccessRight_Import> xUserAccessRights;
		public List<XUserGroupAccessRight_Import> xUserGroupAccessRights;

		/// <summary>
		/// Name, DSN, driver, creator and creation date are required through the _NonNull loaders.
		/// Username, password, modifier, modification date and owner may be missing, and isDemo
		/// defaults to false. Child lists are then read from under DictTables, DictRelations,
		/// UserAccessRights and UserGroupAccessRights; an absent container gives an empty list.
		/// </summary>
		public XDIDict_Import(XmlNode dictNode)
		{
			dictName = LoadString_NonNull(dictNode.Attributes, this.AttrName(XDIDict.EAttribute.DictName));
			dsn = LoadString_NonNull(dictNode.Attributes, this.AttrName(XDIDict.EAttribute.DSN));
			driverName = LoadString_NonNull(dictNode.Attributes, this.AttrName(XDIDict.EAttribute.DriverName));
			username = LoadString(dictNode.Attributes, this.AttrName(XDIDict.EAttribute.Username));
			password = LoadString(dictNode.Attributes, this.AttrName(XDIDict.EAttribute.Password));
			creatorName = LoadString_NonNull(dictNode.Attributes, this.AttrName(XDIDict.EAttribute.CreatorName));
			dateCreated = LoadDateTime_NonNull(dictNode.Attributes, this.AttrName(XDIDict.EAttribute.DateCreated));
			modificatorName = LoadString(dictNode.Attributes, this.AttrName(XDIDict.EAttribute.ModificatorName));
			dateModified = LoadDateTime(dictNode.Attributes, this.AttrName(XDIDict.EAttribute.DateModified));
			owner = LoadString(dictNode.Attributes, this.AttrName(XDIDict.EAttribute.Owner));
			isDemo = LoadBool(dictNode.Attributes, this.AttrName(XDIDict.EAttribute.IsDemo), false);

			// A dictionary without an owner attribute is owned by the current user running the
			// import.
			if (owner == null)
				owner = Current.user.UserName;

			// The password is decrypted here, so from now on the field holds the decrypted text;
			// an absent password stays null.
			if (password != null)
				password = CryptUtil.Decrypt(password);

			////XML dictionary tables
			XmlNodeList tablesNodeList = dictNode.SelectNodes("DictTables/DictTable");
			this.xdiDictTables = new List<XDIDictTable_Import>(tablesNodeList.Count);
			foreach (XmlNode tableNode in tablesNodeList)
			{
				// Each table gets this dictionary's name, read above, and keeps it in its
				// read-only dictName field.
				XDIDictTable_Import xdiDictTable = new XDIDictTable_Import(tableNode, this.dictName);
				this.xdiDictTables.Add(xdiDictTable);
			}

			// List.Sort is not stable, so tables that share a sequence value may end up in any
			// order relative to each other.
			this.xdiDictTables.Sort(this.CompareBySequence);

			////XML dictionary relations
			XmlNodeList drNodeList = dictNode.SelectNodes("DictRelations/DictRelation");
			this.xdiDictRelations = new List<XDIDictRelation_Import>(drNodeList.Count);
			foreach (XmlNode dictRelationNode in drNodeList)
			{
				XDIDictRelation_Import xdiDictRelation = new XDIDictRelation_Import(dictRelationNode);
				this.xdiDictRelations.Add(xdiDictRelation);
			}

			this.xdiDictRelations.Sort(this.CompareBySequence);

			////XML dictionary user access rights
			XmlNodeList uarNodeList = dictNode.SelectNodes("UserAccessRights/UserAccessRight");
			this.xUserAccessRights = new List<XUserAccessRight_Import>(uarNodeList.Count);
			foreach (XmlNode uarNode in uarNodeList)
			{
				XUserAccessRight_Import xur = new XUserAccessRight_Import(uarNode);
				this.xUserAccessRights.Add(xur);
			}

			////XML dictionary usergroup access rights
			XmlNodeList ugarNodeList = dictNode.SelectNodes("UserGroupAccessRights/UserGroupAccessRight");
			this.xUserGroupAccessRights = new List<XUserGroupAccessRight_Import>(ugarNodeList.Count);
			foreach (XmlNode ugarNode in ugarNodeList)
			{
				XUserGroupAccessRight_Import xugr = new XUserGroupAccessRight_Import(ugarNode);
				this.xUserGroupAccessRights.Add(xugr);
			}
		}

		/// <summary>
		/// Both CompareBySequence overloads order by ascending sequence. Overload resolution picks
		/// the one that matches the list type at each Sort call.
		/// </summary>
		private int CompareBySequence(XDIDictTable_Import a, XDIDictTable_Import b)
		{
			return a.sequence.CompareTo(b.sequence);
		}

		private int CompareBySequence(XDIDictRelation_Import a, XDIDictRelation_Import b)
		{
			return a.sequence.CompareTo(b.sequence);
		}

		/// <summary>
		/// Links each relation to its primary and secondary tables and drops every relation for
		/// which SetDictSchemaTableMapping returns false. Table new names are copied at call time,
		/// so renames made after this call do not reach the relations.
		/// </summary>
		public void PropagateDictSchemaTableMapping()
		{
			for (int iRel = 0; iRel < this.xdiDictRelations.Count; iRel++)
			{
				XDIDictRelation_Import rel = this.xdiDictRelations[iRel];
				bool ret = rel.SetDictSchemaTableMapping(this.xdiDictTables);
				if (!ret)
				{
					this.xdiDictRelations.Remove(rel);
					// Removing an item shifts the later relations down by one, so the index steps
					// back to revisit the same slot. Example: with relations A, B, C and B
					// unmatched, B is removed at index 1 and the list becomes A, C. The index
					// drops to 0, and the loop's increment brings it back to 1, which now holds C.
					iRel--;
				}
			}
		}
	}

	/// <summary>
	/// Holds one user name from a UserAccessRight node; the attribute is required.
	/// </summary>
	public class XUserAccessRight_Import : X_Import
	{
		public string userName;

		public XUserAccessRight_Import(XmlNode userAccessRightNode)
		{
			this.userName = LoadString_NonNull(userAccessRightNode.Attributes, this.AttrName(XUserAccessRight.EAttribute.UserName));
		}
	}

	/// <summary>
	/// Holds one user group name from a UserGroupAccessRight node; the attribute is required.
	/// </summary>
	public class XUserGroupAccessRight_Import : X_Import
	{
		public string usergroupName;

		public XUserGroupAccessRight_Import(XmlNode userGroupAccessRightNode)
		{
			this.usergroupName = LoadString_NonNull(userGroupAccessRightNode.Attributes, this.AttrName(XUserGroupAccessRight.EAttribute.UsergroupName));
		}
	}

	/// <summary>
	/// One imported table or view with its columns. The original schema and name are read-only.
	/// tableSchemaNew and tableNameNew stay null until something assigns them, after which the
	/// tableSchema and tableName properties return them.
	/// </summary>
	public class XDIDictTable_Import : X_Import
	{
		public readonly string dictName;
		public readonly int sequence;
		public readonly string tableSchemaOrg;
		public readonly string tableNameOrg;
		public string tableSchemaNew;
		public string tableNameNew;
		public readonly string description;
		public readonly bool isView;

		public List<XDIDictColumn_Import> xdiDictColumns;


		public XDIDictTable_Import(XmlNode dictTableNode, string dictName)
		{
			this.dictName = dictName;
			this.sequence = LoadInt_NonNull(dictTableNode.Attributes, this.AttrName(XDIDictTable.EAttribute.Sequence));
			// The schema is optional. A missing schema is turned into an empty string below, and
			// relations treat their schemas the same way, so a missing schema compares equal on
			// both sides.
			this.tableSchemaOrg = LoadString(dictTableNode.Attributes, this.AttrName(XDIDictTable.EAttribute.TableSchema));
			this.tableNameOrg = LoadString_NonNull(dictTableNode.Attributes, this.AttrName(XDIDictTable.EAttribute.TableName));
			this.description = LoadString_NonNull(dictTableNode.Attributes, this.AttrName(XDIDictTable.EAttribute.Description));
			this.isView = LoadBool_NonNull(dictTableNode.Attributes, this.AttrName(XDIDictTable.EAttribute.IsView));

			////special case - convert null to an empty string
			if (this.tableSchemaOrg == null)
				this.tableSchemaOrg = string.Empty;

			////XML dictionary columns
			XmlNodeList columnsNodeList = dictTableNode.SelectNodes("DictColumns/DictColumn");
			this.xdiDictColumns = new List<XDIDictColumn_Import>(columnsNodeList.Count);
			foreach (XmlNode columnNode in columnsNodeList)
			{
				XDIDictColumn_Import xdiDictColumn = new XDIDictColumn_Import(columnNode);
				this.xdiDictColumns.Add(xdiDictColumn);
			}

			// Duplicate selected descriptions are renamed before sorting. Which duplicate keeps
			// its description therefore follows the file order of the column nodes, not their
			// sequence.
			this.MakeDictSelColumnsUnique();
			this.xdiDictColumns.Sort(this.CompareBySequence);
		}

		////if set, use the NEW name of the table (rename in dialog), otherwise original name from file
		/// it is necessary for imported in wizard to allow rename (and this way replace existing)
		public string tableSchema
		{
			get
			{
				// An empty new name counts as unset, so assigning string.Empty to tableSchemaNew
				// falls back to the schema from the file.
				return string.IsNullOrEmpty(this.tableSchemaNew) ? tableSchemaOrg : tableSchemaNew;
			}
		}

		public string tableName
		{
			get
			{
				return string.IsNullOrEmpty(this.tableNameNew) ? tableNameOrg : tableNameNew;
			}
		}

		/// <summary>
		/// Walks the selected columns in list order and compares descriptions without regard to
		/// case. The first of a set of duplicates keeps its description and each later one is
		/// renamed; unselected columns are ignored. Example: selected Name, name, Name_2. The
		/// second column collides with Name, and name_2 is taken by the third column, so it becomes
		/// name_3; Name_2 is then unique and stays.
		/// </summary>
		private void MakeDictSelColumnsUnique()
		{
			List<string> colNames = new List<string>();
			string colDescription;
			string colDescriptionNew;
			foreach (XDIDictColumn_Import col in this.xdiDictColumns)
				if (col.selected)
				{
					colDescription = col.description.ToLower();
					if (colNames.Contains(colDescription))
					{
						colDescriptionNew = this.GenUniqueDictColumnDesc(col.description);
						col.description = colDescriptionNew;
						colDescription = colDescriptionNew.ToLower();
					}
					colNames.Add(colDescription);
				}
		}

		/// <summary>
		/// suff starts at 1 and is pre-incremented, so the first candidate is base_2, then _3 and
		/// so on. The loop stops at the first candidate that no selected column uses, ignoring
		/// case. Candidates up to _200 are tried; reaching 201 throws.
		/// </summary>
		private string GenUniqueDictColumnDesc(string baseDescription)
		{
			string colDesc = baseDescription;
			int suff = 1;
			// The != null test always passes, so this condition sets the next candidate and throws
			// only once suff exceeds 200.
			while (this.ColDescExists(colDesc))
				if ((colDesc = string.Format("{0}_{1}", baseDescription, ++suff)) != null
					&& suff > 200)
					throw new Exception("Cannot generate a vacant Dictionary column description.");
			return colDesc;
		}

		/// <summary>
		/// Checks against every selected column, including the one being renamed and those not yet
		/// visited. As a result, a generated name never equals any selected column's current
		/// description.
		/// </summary>
		private bool ColDescExists(string colDesc)
		{
			string colDescNew;
			foreach (XDIDictColumn_Import col in this.xdiDictColumns)
				if (col.selected)
				{
					colDescNew = col.description.ToLower();
					if (colDescNew == colDesc.ToLower())
						return true;
				}
			return false;
		}

		private int CompareBySequence(XDIDictColumn_Import a, XDIDictColumn_Import b)
		{
			return a.sequence.CompareTo(b.sequence);
		}
	}

	/// <summary>
	/// One imported column. Sequence, name, description and selected are required. dataType,
	/// maxLength, cfOperation and cfValue are read with the nullable loaders.
	/// </summary>
	public class XDIDictColumn_Import : X_Import
	{
		public int sequence;
		public string name;
		public int? dataType;
		public string description;
		public int? maxLength;
		public bool selected;

		public EDictCFOperation? cfOperation;
		public double? cfValue;

		public List<XDIDictCriteria_Import> xdiDictCriterias;

		public XDIDictColumn_Import(XmlNode dictColumnNode)
		{
			this.sequence = LoadInt_NonNull(dictColumnNode.Attributes, this.AttrName(XDIDictColumn.EAttribute.Sequence));
			this.name = LoadString_NonNull(dictColumnNode.Attributes, this.AttrName(XDIDictColumn.EAttribute.Name));
			this.dataType = LoadInt(dictColumnNode.Attributes, this.AttrName(XDIDictColumn.EAttribute.DataType));
			this.description = LoadString_NonNull(dictColumnNode.Attributes, this.AttrName(XDIDictColumn.EAttribute.Description));
			this.maxLength = LoadInt(dictColumnNode.Attributes, this.AttrName(XDIDictColumn.EAttribute.MaxLength));
			this.selected = LoadBool_NonNull(dictColumnNode.Attributes, this.AttrName(XDIDictColumn.EAttribute.Selected));

			// LoadInt gives an int?, and the pattern matches only when it holds a value. That
			// value is cast to EDictCFOperation, a cast that accepts any integer, and a missing
			// value yields null.
			this.cfOperation = LoadInt(dictColumnNode.Attributes, this.AttrName(XDIDictColumn.EAttribute.CFOperation)) is int i ? (EDictCFOperation?)i : null;
			this.cfValue = LoadDouble(dictColumnNode.Attributes, this.AttrName(XDIDictColumn.EAttribute.CFValue));

			////XML dictionary criterias
			XmlNodeList criteriasNodeList = dictColumnNode.SelectNodes("DictCriterias/DictCriteria");
			// Criteria are sorted by sequence once all have been read, as are the other child
			// lists except joins.
			this.xdiDictCriterias = new List<XDIDictCriteria_Import>(criteriasNodeList.Count);
			foreach (XmlNode criteriasNode in criteriasNodeList)
			{
				XDIDictCriteria_Import xdiDictCriteria = new XDIDictCriteria_Import(criteriasNode);
				this.xdiDictCriterias.Add(xdiDictCriteria);
			}

			this.xdiDictCriterias.Sort(this.CompareBySequence);
		}

		private int CompareBySequence(XDIDictCriteria_Import a, XDIDictCriteria_Import b)
		{
			return a.sequence.CompareTo(b.sequence);
		}
	}

	/// <summary>
	/// One criterion on a column: sequence, optional andOr flag, type, the apply-to-all-tables flag
	/// and exactly one value object.
	/// </summary>
	public class XDIDictCriteria_Import : X_Import
	{
		public int sequence;
		public bool? andOr;
		public ECriteriaType criteriaType;
		public bool applyToAllTables;

		public XDIDictCriteriaValue_Import criteriaValue;

		public XDIDictCriteria_Import(XmlNode dictCriteriaNode)
		{
			this.sequence = LoadInt_NonNull(dictCriteriaNode.Attributes, this.AttrName(XDIDictCriteria.EAttribute.Sequence));
			this.andOr = LoadBool(dictCriteriaNode.Attributes, this.AttrName(XDIDictCriteria.EAttribute.AndOr));
			// The criteria type is stored as an enum member name, not a number, and is parsed back
			// by name.
			this.criteriaType = LoadEnumFromName_NonNull<ECriteriaType>(LoadString_NonNull(dictCriteriaNode.Attributes, this.AttrName(XDIDictCriteria.EAttribute.CriteriaType)));
			this.applyToAllTables = LoadBool_NonNull(dictCriteriaNode.Attributes, this.AttrName(XDIDictCriteria.EAttribute.ApplyToAllTables));

			////load XmlCriteriaValue
			XmlNode singleValueNode = dictCriteriaNode.SelectSingleNode("SingleValue");
			// The value kinds are tried in the order SingleValue, Range, ValueList, and the first
			// one present wins. For example, a node with both a Range and a ValueList child yields
			// a range value.
			if (singleValueNode != null)
			{
				this.criteriaValue = new XDIDictCriteriaValueSingle_Import(singleValueNode);
				return;
			}

			XmlNode rangeNode = dictCriteriaNode.SelectSingleNode("Range");
			if (rangeNode != null)
			{
				this.criteriaValue = new XDIDictCriteriaValueRange_Import(rangeNode);
				return;
			}

			XmlNode listNode = dictCriteriaNode.SelectSingleNode("ValueList");
			if (listNode != null)
			{
				this.criteriaValue = new XDIDictCriteriaValueList_Import(listNode);
				return;
			}

			// A criterion with none of the three children is rejected. No enclosing constructor
			// catches this, so building the whole dictionary fails.
			throw new Exception("DictCriteria node has no value.");
		}
	}

	/// <summary>
	/// The single value is required and is read from the literal attribute name Value rather than
	/// through AttrName.
	/// </summary>
	public class XDIDictCriteriaValueSingle_Import : X_Import, XDIDictCriteriaValue_Import
	{
		public string value;

		public XDIDictCriteriaValueSingle_Import(XmlNode singleValueNode)
		{
			this.value = LoadString_NonNull(singleValueNode.Attributes, "Value");
		}
	}

	/// <summary>
	/// Both bounds are required and kept as strings; no order between them is checked here.
	/// </summary>
	public class XDIDictCriteriaValueRange_Import : X_Import, XDIDictCriteriaValue_Import
	{
		public string valueMin;
		public string valueMax;

		public XDIDictCriteriaValueRange_Import(XmlNode rangeNode)
		{
			this.valueMin = LoadString_NonNull(rangeNode.Attributes, "ValueMin");
			this.valueMax = LoadString_NonNull(rangeNode.Attributes, "ValueMax");
		}
	}

	public class XDIDictCriteriaValueList_Import : X_Import, XDIDictCriteriaValue_Import
	{
		public List<string> valueList;
		/// <summary>
		/// Requires an items child, then converts the ValueList node's inner XML into strings with
		/// XmlManager.XmlStringToValues. A null or empty result throws, so a list criterion always
		/// holds at least one value.
		/// </summary>
		public XDIDictCriteriaValueList_Import(XmlNode listNode)
		{
			XmlNode itemsNode = listNode.SelectSingleNode("items");
			if (itemsNode != null)
			{
				this.valueList = XmlManager.XmlStringToValues(listNode.InnerXml);
				if (this.valueList == null || this.valueList.Count == 0)
					throw new Exception("The items node in DictCriteria/ValueList node is invalid.");
			}
			else
				throw new Exception("There is no items node in DictCriteria/ValueList node.");
		}
	}

	/// <summary>
	/// One imported relation between a primary and a secondary table. The new names are private and
	/// set only by SetDictSchemaTableMapping; each public name property returns the new name when
	/// it is non-empty and the name from the file otherwise.
	/// </summary>
	public class XDIDictRelation_Import : X_Import
	{
		public int sequence;
		public readonly string primaryTableSchemaOrg;
		public readonly string primaryTableNameOrg;
		public readonly string secondaryTableSchemaOrg;
		public readonly string secondaryTableNameOrg;

		private string primaryTableSchemaNew;
		private string primaryTableNameNew;
		private string secondaryTableSchemaNew;
		private string secondaryTableNameNew;

		public ERelationType relationType;
		public List<XDIDictRelationJoin_Import> xdiDictRelationJoins;

		public XDIDictRelation_Import(XmlNode dictRelationNode)
		{
			this.sequence = LoadInt_NonNull(dictRelationNode.Attributes, this.AttrName(XDIDictRelation.EAttribute.Sequence));
			// Missing schemas become empty strings below, as in XDIDictTable_Import, so
			// SetDictSchemaTableMapping can compare them with table schemas directly.
			this.primaryTableSchemaOrg = LoadString(dictRelationNode.Attributes, this.AttrName(XDIDictRelation.EAttribute.PrimaryTableSchema));
			this.primaryTableNameOrg = LoadString_NonNull(dictRelationNode.Attributes, this.AttrName(XDIDictRelation.EAttribute.PrimaryTableName));
			this.secondaryTableSchemaOrg = LoadString(dictRelationNode.Attributes, this.AttrName(XDIDictRelation.EAttribute.SecondaryTableSchema));
			this.secondaryTableNameOrg = LoadString_NonNull(dictRelationNode.Attributes, this.AttrName(XDIDictRelation.EAttribute.SecondaryTableName));
			this.relationType = LoadEnumFromName_NonNull<ERelationType>(LoadString_NonNull(dictRelationNode.Attributes, this.AttrName(XDIDictRelation.EAttribute.RelationType)));

			////special case - convert null to an empty string
			if (this.primaryTableSchemaOrg == null)
				this.primaryTableSchemaOrg = string.Empty;
			if (this.secondaryTableSchemaOrg == null)
				this.secondaryTableSchemaOrg = string.Empty;

			////XML dictionary relation joins
			XmlNodeList joinsNodeList = dictRelationNode.SelectNodes("DictRelationJoins/DictRelationJoin");
			// Joins carry no sequence and are kept in file order, unsorted.
			this.xdiDictRelationJoins = new List<XDIDictRelationJoin_Import>(joinsNodeList.Count);
			foreach (XmlNode joinNode in joinsNodeList)
			{
				XDIDictRelationJoin_Import xdiDictRelationJoin = new XDIDictRelationJoin_Import(joinNode);
				this.xdiDictRelationJoins.Add(xdiDictRelationJoin);
			}
		}

		/// <summary>
		/// Finds both tables by the original schema and name from the file, compared
		/// case-sensitively, so a table renamed during import still matches. SingleOrDefault throws
		/// if two tables match the same names. Returns false without changing anything when either
		/// table is absent. Otherwise it copies the tables' new names, which may be null, leaving
		/// the properties to fall back to the originals.
		/// </summary>
		public bool SetDictSchemaTableMapping(List<XDIDictTable_Import> xdiDictTables)
		{
			XDIDictTable_Import pt = xdiDictTables.Where(
				t => ((t.tableSchemaOrg == null || t.tableSchemaOrg == this.primaryTableSchemaOrg) && t.tableNameOrg == this.primaryTableNameOrg)).SingleOrDefault();
			XDIDictTable_Import st = xdiDictTables.Where(
				t => ((t.tableSchemaOrg == null || t.tableSchemaOrg == this.secondaryTableSchemaOrg) && t.tableNameOrg == this.secondaryTableNameOrg)).SingleOrDefault();
			if (pt == null)
				return false;
			if (st == null)
				return false;
			this.primaryTableSchemaNew = pt.tableSchemaNew;
			this.primaryTableNameNew = pt.tableNameNew;
			this.secondaryTableSchemaNew = st.tableSchemaNew;
			this.secondaryTableNameNew = st.tableNameNew;
			return true;
		}

		public string primaryTableSchema
		{
			get
			{
				// Example: a primary table named Orders in the file whose tableNameNew is Orders2
				// gives primaryTableName Orders2. If tableNameNew was null or empty,
				// primaryTableName is Orders.
				return string.IsNullOrEmpty(this.primaryTableSchemaNew) ? primaryTableSchemaOrg : primaryTableSchemaNew;
			}
		}

		public string primaryTableName
		{
			get
			{
				return string.IsNullOrEmpty(this.primaryTableNameNew) ? primaryTableNameOrg : primaryTableNameNew;
			}
		}

		public string secondaryTableSchema
		{
			get
			{
				return string.IsNullOrEmpty(this.secondaryTableSchemaNew) ? secondaryTableSchemaOrg : secondaryTableSchemaNew;
			}
		}

		public string secondaryTableName
		{
			get
			{
				return string.IsNullOrEmpty(this.secondaryTableNameNew) ? secondaryTableNameOrg : secondaryTableNameNew;
			}
		}
	}

	/// <summary>
	/// One column pair of a relation join, with the comparison operator parsed from its enum name;
	/// all three attributes are required.
	/// </summary>
	public class XDIDictRelationJoin_Import : X_Import
	{
		public string primaryColumnName;
		public string secondaryColumnName;
		public EOperator relOperator;

		public XDIDictRelationJoin_Import(XmlNode dictNode)
		{
			this.primaryColumnName = LoadString_NonNull(dictNode.Attributes, this.AttrName(XDIDictRelationJoin.EAttribute.PrimaryColumnName));
			this.secondaryColumnName = LoadString_NonNull(dictNode.Attributes, this.AttrName(XDIDictRelationJoin.EAttribute.SecondaryColumnName));
			this.relOperator = LoadEnumFromName_NonNull<EOperator>(LoadString_NonNull(dictNode.Attributes, this.AttrName(XDIDictRelationJoin.EAttribute.Operator)));
		}
	}

	/// <summary>
	/// Holds the LP import items and the optional process and EP settings.
	/// lpOwner_removedForReplace caches, under the lower-cased local LP name, the owner and access
	/// rights read for each LP being replaced.
	/// </summary>
	public class LPImportSettings
	{
		public UserProcessImportSettings processImportSettings;
		public EPImportSettings epImportSettings;

		public List<LPImportItem> lpImportsItems;

		private Dictionary<string, LPOwnerAndRights> lpOwner_removedForReplace = new Dictionary<string, LPOwnerAndRights>();

		public LPImportSettings(UserProcessImportSettings processImportSettings, EPImportSettings epImportSettings, List<LPImportItem> lpImportsItems)
		{
			this.processImportSettings = processImportSettings;
			this.epImportSettings = epImportSettings;
			this.lpImportsItems = lpImportsItems;
		}

		/// <summary>
		/// Writes the EP settings, then the process settings, then each selected item to the log.
		/// Any exception is caught and discarded, so a failure skips the remaining output without
		/// reaching the caller.
		/// </summary>
		public void PrintToLog(LogImport log, UserMapSettings userMapSettings)
		{
			try
			{
				if (this.epImportSettings != null)
					this.epImportSettings.PrintToLog(log, userMapSettings);
				if (this.processImportSettings != null)
					this.processImportSettings.PrintToLog(log, userMapSettings);

				List<LPImportItem> selLPImports = this.GetSelectedItems();
				if (selLPImports != null && selLPImports.Count > 0)
					foreach (LPImportItem item in selLPImports)
						item.PrintToLog(log, userMapSettings);
			}
			catch
			{

			}
		}

		/// <summary>
		/// Returns a new list of the items marked selectedForImport, in their original order; the
		/// list is empty, not null, when nothing is selected.
		/// </summary>
		public List<LPImportItem> GetSelectedItems()
		{
			List<LPImportItem> selLPImports = new List<LPImportItem>();
			foreach (LPImportItem li in this.lpImportsItems)
				if (li.selectedForImport)
					selLPImports.Add(li);
			return selLPImports;
		}

		/// <summary>
		/// Lists the selected LPs whose dependent EPs include the named EP within the named
		/// dictionary. Both names are lower-cased before the lookup, so a match is found only where
		/// GetDependentEPs uses lower-case keys and EP names.
		/// </summary>
		public List<LPImportItem> GetSelectedLPsUsingEP(string epName, string dictName)
		{
			string epNameLow = epName.ToLower();
			string dictNameLow = dictName.ToLower();
			List<LPImportItem> ret = new List<LPImportItem>();
			foreach (LPImportItem li in this.GetSelectedItems())
			{
				Dictionary<string, List<string>> actualDictEPs = li.GetDependentEPs();
				List<string> actualEPNames;
				if (actualDictEPs.TryGetValue(dictNameLow, out actualEPNames))
					if (actualEPNames.IndexOf(epNameLow) >= 0)
						ret.Add(li);
			}

			return ret;
		}

		/// <summary>
		/// Collects the distinct new owners of the given items, in order of first appearance. The
		/// comparison is case-sensitive, so names that differ only in case are both kept.
		/// </summary>
		public List<string> GetOwners(List<LPImportItem> chosenLPImportItems)
		{
			List<string> ret = new List<string>();
			string newUserName;
			foreach (LPImportItem li in chosenLPImportItems)
			{
				newUserName = li.GetNewOwner(null, this);
				if (ret.IndexOf(newUserName) < 0)
					ret.Add(newUserName);
			}
			return ret;
		}

		/// <summary>
		/// Matches the LP name ignoring case and returns the first hit. When nothing matches, it
		/// throws or returns null depending on throwExceptionIfNotFound.
		/// </summary>
		public LPImportItem GetItem(string lpName, bool throwExceptionIfNotFound)
		{
			foreach (LPImportItem li in this.lpImportsItems)
				if (li.xlpLPImport.lpName.ToLower() == lpName.ToLower())
					return li;

			if (throwExceptionIfNotFound)
				throw new Exception(string.Format("LP '{0}' not found in the import file.", lpName));
			return null;
		}

		public void DeselectAll()
		{
			foreach (LPImportItem item in this.lpImportsItems)
				item.selectedForImport = false;
		}

		/// <summary>
		/// Resets per-run state: item and process error messages, the replaced-LP cache and the EP
		/// settings' start state. Without this, GetOwnerAndRightsOfLPRemovedForReplace would return
		/// owners and rights cached in an earlier run.
		/// </summary>
		public void OnStartImport()
		{
			this.ClearErrorMessages();
			this.lpOwner_removedForReplace.Clear();

			if (this.epImportSettings != null)
				this.epImportSettings.OnStartImport();
		}

		private void ClearErrorMessages()
		{
			foreach (LPImportItem lpItem in this.lpImportsItems)
				lpItem.error = null;

			if (this.processImportSettings != null)
				this.processImportSettings.ClearErrorMessages();
		}

		/// <summary>
		/// Reads the local LP's owner, user rights and user group rights from the database and
		/// stores them under the lower-cased name, replacing any earlier entry. A database null
		/// owner becomes a null owner.
		/// </summary>
		public LPOwnerAndRights FetchOwnerAndRightsOfLPRemovedForReplace(string localLPName)
		{
			string localLPNameLow = localLPName.ToLower();
			dsViewLP.LPDetailsRow r = CManagerLP.GetLPDetails(localLPName);
			string lpOwner = r.IsOwnerNull() ? null : r.Owner;

			ds2.UserLPDataTable dtUl;
			// Each table adapter is disposed right after its single query.
			using (UserLPTableAdapter uta = AdapterManager.Create<UserLPTableAdapter>())
				dtUl = uta.GetDataByLPName(localLPName);

			ds2.UsergroupLPDataTable dtUgl;
			using (UsergroupLPTableAdapter uta = AdapterManager.Create<UsergroupLPTableAdapter>())
				dtUgl = uta.GetDataByLPName(localLPName);

			List<LPUserRight> lpUserRights = new List<LPUserRight>(dtUl.Count);
			foreach (ds2.UserLPRow ulRow in dtUl)
				lpUserRights.Add(new LPUserRight(ulRow.UserName, ulRow.DateAssigned));

			List<LPUserGroupRight> lpUserGroupRights = new List<LPUserGroupRight>(dtUgl.Count);
			foreach (ds2.UsergroupLPRow uglRow in dtUgl)
				lpUserGroupRights.Add(new LPUserGroupRight(uglRow.UsergroupName, uglRow.DateAssigned));

			LPOwnerAndRights ret = new LPOwnerAndRights(lpOwner, lpUserRights, lpUserGroupRights);
			this.lpOwner_removedForReplace[localLPNameLow] = ret;
			return ret;
		}

		/// <summary>
		/// Returns the cached entry when there is one, so each LP name, ignoring case, is read from
		/// the database only once until OnStartImport clears the cache.
		/// </summary>
		public LPOwnerAndRights GetOwnerAndRightsOfLPRemovedForReplace(string localLPName)
		{
			string localLPNameLow = localLPName.ToLower();
			if (this.lpOwner_removedForReplace.ContainsKey(localLPNameLow))
				return this.lpOwner_removedForReplace[localLPNameLow];
			else
				return FetchOwnerAndRightsOfLPRemovedForReplace(localLPName);
		}
	}

	/// <summary>
	/// Owner plus user and user group access rights of an LP, as built by
	/// FetchOwnerAndRightsOfLPRemovedForReplace.
	/// </summary>
	public class LPOwnerAndRights
	{
		public string owner;
		public List<LPUserRight> accessUserRights;
		public List<LPUserGroupRight> accessUserGroupsRights;

		public LPOwnerAndRights(string owner, List<LPUserRight> accessUserRights, List<LPUserGroupRight> accessUserGroupsRights)
		{
			this.owner = owner;
			this.accessUserRights = accessUserRights;
			this.accessUserGroupsRights = accessUserGroupsRights;
		}
	}

	/// <summary>
	/// A user name paired with the date the access right was assigned.
	/// </summary>
	public class LPUserRight
	{
		public string username;
		public DateTime dateAssigned;

		public LPUserRight(string username, DateTime dateAssigned)
		{
			this.username = username;
			this.dateAssigned = dateAssigned;
		}
	}

	/// <summary>
	/// A user group name paired with the date the access right was assigned.
	/// </summary>
	public class LPUserGroupRight
	{
		public string userGroupName;
		public DateTime dateAssigned;

		public LPUserGroupRight(string userGroupName, DateTime dateAssigned)
		{
			this.userGroupName = userGroupName;
			this.dateAssigned = dateAssigned;
		}
	}
}
