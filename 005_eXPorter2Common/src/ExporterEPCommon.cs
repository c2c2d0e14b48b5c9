/*
 * Defines plain option objects that describe where and how a report's rows are written out, plus
 * the shared enums those options and neighbouring code switch on. ReportExportOptions holds only
 * trimCaseSettings; ViewExportOptions and EPExportOptions extend it, and EPExportOptions keeps one
 * nullable sub-object per output target (Excel, Access, XML, HTML, text, CSV, SQL Server). A null
 * sub-object means that target is not configured, and EPExportOptions.Copy rebuilds each non-null
 * one through its own Copy method. Every Copy first builds the new object through a constructor
 * and then assigns the remaining fields, so a field added to a class also has to be added to its
 * Copy. ODBCItem and IRegistryODBC pair a read-only ODBC description with a pluggable object that
 * reads registry data.
 */
using System;

using eXPorter2Common;

namespace eXPorter2Common {
	/// <summary>
	/// Base of the option hierarchy; its only state is trimCaseSettings, which subclasses reach
	/// through CopyTo and their own CopyFrom methods.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public class ReportExportOptions {
		
		/// <summary>
		/// Public field set by the constructor; CopyTo and every CopyFrom move it by plain
		/// assignment, so if TrimCaseSettings is a reference type, the source and the copy share
		/// one instance.
		/// </summary>
		public TrimCaseSettings trimCaseSettings;

		public ReportExportOptions(TrimCaseSettings trimCaseSettings) {
			this.trimCaseSettings = trimCaseSettings;
		}

		/// <summary>
		/// Writes this object's trimCaseSettings into the target and touches nothing else on it, so
		/// subclasses call it first and then copy their own fields.
		/// </summary>
		public void CopyTo(ReportExportOptions reportExportOptions) {
			reportExportOptions.trimCaseSettings = this.trimCaseSettings;
		}

		/// <summary>
		/// Returns a new base-typed object carrying only trimCaseSettings, with no subclass fields,
		/// even when it is called through a subclass reference.
		/// </summary>
		public ReportExportOptions Copy() {
			return new ReportExportOptions(this.trimCaseSettings);
		}

	}

	/// <summary>
	/// Options for a view export: trimCaseSettings from the base, plus a single allowModify flag.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public class ViewExportOptions : ReportExportOptions {
		
		/// <summary>
		/// Defaults to false unless the two-argument constructor is used; Copy carries it across
		/// explicitly.
		/// </summary>
		public bool allowModify;

		public ViewExportOptions(TrimCaseSettings trimCaseSettings) : base(trimCaseSettings) {
		}

		public ViewExportOptions(bool allowModify, TrimCaseSettings trimCaseSettings) : base(trimCaseSettings) {
			this.allowModify = allowModify;
		}

		/// <summary>
		/// Declares a Copy with the same signature as the base one, so the method that runs depends
		/// on the static type: a ViewExportOptions variable reaches this one, while a
		/// ReportExportOptions variable holding the same object reaches the base Copy and loses
		/// allowModify.
		/// </summary>
		public ViewExportOptions Copy() {
			ViewExportOptions viewExportOptions = new ViewExportOptions(
				this.trimCaseSettings
			);
			// The constructor has already set trimCaseSettings, so CopyTo assigns the same value
			// again; allowModify is then set by hand because the base CopyTo knows nothing of it.
			CopyTo(viewExportOptions);
			viewExportOptions.allowModify = this.allowModify;
			return viewExportOptions;
		}

		/// <summary>
		/// Takes only trimCaseSettings from any ReportExportOptions, so allowModify keeps its
		/// current value even when the source is itself a ViewExportOptions.
		/// </summary>
		public void CopyFrom(ReportExportOptions reportExportOptions) {
			this.trimCaseSettings = reportExportOptions.trimCaseSettings;
		}

	}
	
	/// <summary>
	/// Full export-profile options: metadata such as epName, epType, description and
	/// dateTimeFormat, plus one optional sub-object per output target. A target counts as
	/// configured when its field is non-null; HasAnyExportApartFromKpi and Copy both rely on that
	/// null test.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public class EPExportOptions : ReportExportOptions {
		
		/// <summary>
		/// Aliases share the numeric value of the member they name, so text, Text and txt are all
		/// 4, while fileServer equals excel (0); comparisons cannot tell an alias apart from its
		/// target.
		/// </summary>
		public enum EExportType {excel, access, xml, html, txt, csv, sqlServer, description, nano, text = txt, MsAccess = access, Html = html, Text = txt, Csv = csv, XML = xml, fileServer = excel};
		
		public string description;
		
		/// <summary>
		/// Each of these seven fields stays null until a constructor or caller assigns it; only the
		/// first overload beyond trimCaseSettings fills excelOptions, and the long overload fills
		/// all seven.
		/// </summary>
		public EPExcelExportOptions excelOptions;
		public EPAccessExportOptions accessOptions;
		public EPXmlExportOptions xmlOptions;
		public EPHtmlExportOptions htmlOptions;
		public EPTextExportOptions textOptions;
		public EPCsvExportOptions csvOptions;
		public EPSqlServerExportOptions sqlServerOptions;

		public string epName;
		public string epType;
		public bool allowModify;
		
		public string dateTimeFormat;
		
		public bool usableInDrilldown;
		public bool isHiddenFromMediumUsers;

		public ESimpleTimePeriod simpleTimePeriod;

		/// <summary>
		/// Not set by any constructor, so a new instance starts at 0, which is excel (and its alias
		/// fileServer); Copy carries the current value across.
		/// </summary>
		public EPExportOptions.EExportType currentExportType;
		
		public bool isDemo;
		
		/// <summary>
		/// Leaves every sub-option null, all strings null, every flag false and simpleTimePeriod at
		/// 0 (none), which is the state Copy starts from before it fills fields.
		/// </summary>
		public EPExportOptions(TrimCaseSettings trimCaseSettings) : base(trimCaseSettings) {
		}

		/// <summary>
		/// Only excelOptions is supplied; the other six targets remain null, so
		/// HasAnyExportApartFromKpi is true exactly when the supplied Excel object is non-null or
		/// usableInDrilldown is set.
		/// </summary>
		public EPExportOptions(EPExcelExportOptions excelOptions, TrimCaseSettings trimCaseSettings) : base(trimCaseSettings) {
			this.excelOptions = excelOptions;
		}
		
		/// <summary>
		/// Stores each argument directly, without copying, so the caller's sub-option objects
		/// become shared with this instance; currentExportType and isDemo are not parameters and
		/// keep their default values of excel (0) and false.
		/// </summary>
		public EPExportOptions(EPExcelExportOptions excelOptions, EPAccessExportOptions accessOptions, EPXmlExportOptions xmlOptions, EPHtmlExportOptions htmlOptions, EPTextExportOptions textOptions, EPCsvExportOptions csvOptions, EPSqlServerExportOptions sqlServerOptions, string epName, string description, string epType, bool allowModify, TrimCaseSettings trimCaseSettings, string dateTimeFormat, bool usableInDrilldown, bool isHiddenFromMediumUsers, ESimpleTimePeriod simpleTimePeriod) : base(trimCaseSettings) {
			this.excelOptions = excelOptions;
			this.accessOptions = accessOptions;
			this.xmlOptions = xmlOptions;
			this.htmlOptions = htmlOptions;
			this.textOptions = textOptions;
			this.csvOptions = csvOptions;
			this.sqlServerOptions = sqlServerOptions;
			this.epName = epName;
			this.description = description;
			this.epType = epType;
			this.allowModify = allowModify;
			this.dateTimeFormat = dateTimeFormat;
			this.usableInDrilldown = usableInDrilldown;
			this.isHiddenFromMediumUsers = isHiddenFromMediumUsers;
			this.simpleTimePeriod = simpleTimePeriod;
		}
		
		/// <summary>
		/// Returns true as soon as one target sub-object is non-null or usableInDrilldown is true.
		/// For example, an instance built with only trimCaseSettings returns false, and the same
		/// instance with csvOptions assigned returns true.
		/// </summary>
		public bool HasAnyExportApartFromKpi() {
			return excelOptions != null || accessOptions != null || xmlOptions != null || htmlOptions != null || textOptions != null || csvOptions != null || sqlServerOptions != null || this.usableInDrilldown;
		}

		/// <summary>
		/// Builds a fresh instance, runs CopyTo for trimCaseSettings, replaces each non-null target
		/// with that target's own Copy, and then assigns the scalar and string fields one by one.
		/// </summary>
		public EPExportOptions Copy() {
			EPExportOptions ep = new EPExportOptions(this.trimCaseSettings);
			// Runs before the target blocks so that trimCaseSettings is in place on the new
			// object, since the constructor argument and CopyTo both take it from this instance.
			CopyTo(ep);
			
			// A null target is skipped rather than copied, so the new object's field keeps the
			// null it got from the constructor; a non-null one becomes a separate object, and
			// changes to its fields do not reach the source.
			if(this.excelOptions != null) {
				ep.excelOptions = this.excelOptions.Copy();
			}
			if(this.accessOptions != null) {
				ep.accessOptions = this.accessOptions.Copy();
			}
			if(this.xmlOptions != null) {
				ep.xmlOptions = this.xmlOptions.Copy();
			}
			if(this.htmlOptions != null) {
				ep.htmlOptions = this.htmlOptions.Copy();
			}
			if(this.textOptions != null) {
				ep.textOptions = this.textOptions.Copy();
			}
			if(this.csvOptions != null) {
				ep.csvOptions = this.csvOptions.Copy();
			}
			if(this.sqlServerOptions != null) {
				ep.sqlServerOptions = this.sqlServerOptions.Copy();
			}
			// Strings are immutable and the remaining fields are value types, so these assignments
			// leave no state shared with the source.
			ep.epName = this.epName;
			ep.description = this.description;
			ep.epType = this.epType;
			ep.allowModify = this.allowModify;
			ep.currentExportType = this.currentExportType;
			ep.dateTimeFormat = this.dateTimeFormat;
			ep.usableInDrilldown = this.usableInDrilldown;
			ep.isHiddenFromMediumUsers = this.isHiddenFromMediumUsers;
			ep.simpleTimePeriod = this.simpleTimePeriod;
			
			return ep;
		}

		/// <summary>
		/// Copies only trimCaseSettings from the given options; the targets, names and flags on
		/// this instance stay unchanged.
		/// </summary>
		public void CopyFrom(ReportExportOptions reportExportOptions) {
			this.trimCaseSettings = reportExportOptions.trimCaseSettings;
		}

	}
	
	/// <summary>
	/// Excel target settings: destination folder, workbook and sheet, the starting column and row,
	/// a record count, an EExcelReplace mode and several formatting flags.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public class EPExcelExportOptions {
		
		public string destFolder;
		public string workbookName;
		public string sheetName;
		public int column;
		public int row;
		public bool suppressHeaders;
		public bool allowMacros;
		public int numOfRecords;
		public EExcelReplace replace;
		public bool useStyles;
		public bool clearFormatting;
		public bool noDataUpdating;
		public string outputFileCopyFormula;
		public string epName;
		public string dictName;
		
		public bool usedInLP;
		public bool usedInPreview;
		public EPOutputFileCopy fileCopy;

		/// <summary>
		/// Shorter overload that leaves epName and dictName null; usedInLP, usedInPreview and
		/// fileCopy are left at their defaults by both overloads.
		/// </summary>
		public EPExcelExportOptions(string destFolder, string workbookName, string sheetName, int column, int row, bool suppressHeaders, bool allowMacros, int numOfRecords, EExcelReplace replace, bool useStyles, bool clearFormatting, bool noDataUpdating, string outputFileCopyFormula) {
			this.destFolder = destFolder;
			this.workbookName = workbookName;
			this.sheetName = sheetName;
			this.column = column;
			this.row = row;
			this.suppressHeaders = suppressHeaders;
			this.allowMacros = allowMacros;
			this.numOfRecords = numOfRecords;
			this.replace = replace;
			this.useStyles = useStyles;
			this.clearFormatting = clearFormatting;
			this.noDataUpdating = noDataUpdating;
			this.outputFileCopyFormula = outputFileCopyFormula;
		}

		public EPExcelExportOptions(string destFolder, string workbookName, string sheetName, int column, int row, bool suppressHeaders, bool allowMacros, int numOfRecords, EExcelReplace replace, bool useStyles, bool clearFormatting, bool noDataUpdating, string outputFileCopyFormula, string epName, string dictName) {
			this.destFolder = destFolder;
			this.workbookName = workbookName;
			this.sheetName = sheetName;
			this.column = column;
			this.row = row;
			this.suppressHeaders = suppressHeaders;
			this.allowMacros = allowMacros;
			this.numOfRecords = numOfRecords;
			this.replace = replace;
			this.useStyles = useStyles;
			this.clearFormatting = clearFormatting;
			this.noDataUpdating = noDataUpdating;
			this.outputFileCopyFormula = outputFileCopyFormula;
			this.epName = epName;
			this.dictName = dictName;
		}

		/// <summary>
		/// Uses the 15-argument constructor so that epName and dictName carry over, then sets
		/// usedInLP and usedInPreview in an object initializer, which runs after the constructor
		/// body.
		/// </summary>
		public EPExcelExportOptions Copy() {
			return new EPExcelExportOptions(destFolder, workbookName, sheetName, column, row, suppressHeaders, allowMacros, numOfRecords, replace, useStyles, clearFormatting, noDataUpdating, outputFileCopyFormula, epName, dictName) {
				usedInLP = this.usedInLP,
				usedInPreview = this.usedInPreview
			};
		}
	}
	
	/// <summary>
	/// Access target settings: folder, database and table names, an EAccessReplace mode and a
	/// file-format flag.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public class EPAccessExportOptions {
		
		public string destFolder;
		public string databaseName;
		public string tableName;
		public EAccessReplace replace;
		public bool use2007FileFormat;

		public EPAccessExportOptions(string destFolder, string databaseName, string tableName, EAccessReplace replace, bool use2007FileFormat) {
			this.destFolder = destFolder;
			this.databaseName = databaseName;
			this.tableName = tableName;
			this.replace = replace;
			this.use2007FileFormat = use2007FileFormat;
		}

		/// <summary>
		/// Passes all five fields to the constructor, so the copy holds the same values as the
		/// source.
		/// </summary>
		public EPAccessExportOptions Copy() {
			return new EPAccessExportOptions(destFolder, databaseName, tableName, replace, use2007FileFormat);
		}

	}

	/// <summary>
	/// XML target: folder, file name and an outputFileCopyFormula string, plus a fileCopy reference
	/// that no constructor sets.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public class EPXmlExportOptions {

		public string destFolder;
		public string fileName;
		public string outputFileCopyFormula;
		
		public EPOutputFileCopy fileCopy;

		public EPXmlExportOptions(string destFolder, string fileName, string outputFileCopyFormula) {
			this.destFolder = destFolder;
			this.fileName = fileName;
			this.outputFileCopyFormula = outputFileCopyFormula;
		}

		/// <summary>
		/// Builds the copy from the three constructor arguments; fileCopy on the new object is left
		/// for the caller to assign.
		/// </summary>
		public EPXmlExportOptions Copy() {
			return new EPXmlExportOptions(destFolder, fileName, outputFileCopyFormula);
		}
	}
	
	/// <summary>
	/// HTML target with only a folder and a file name; Copy passes both to the constructor.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public class EPHtmlExportOptions {
		
		public string destFolder;
		public string fileName;

		public EPHtmlExportOptions(string destFolder, string fileName) {
			this.destFolder = destFolder;
			this.fileName = fileName;
		}

		public EPHtmlExportOptions Copy() {
			return new EPHtmlExportOptions(destFolder, fileName);
		}

	}

	/// <summary>
	/// Delimited-text target: the column and row delimiters and the file extension are kept as
	/// strings and stored without validation.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public class EPTextExportOptions {
		
		public string destFolder;
		public string fileName;
		public string colDelimiter;
		public string rowDelimiter;
		public string fileExt;
		public string outputFileCopyFormula;
		
		public EPOutputFileCopy fileCopy;

		public EPTextExportOptions(string destFolder, string fileName, string colDelimiter, string rowDelimiter, string fileExt, string outputFileCopyFormula) {
			this.destFolder = destFolder;
			this.fileName = fileName;
			this.colDelimiter = colDelimiter;
			this.rowDelimiter = rowDelimiter;
			this.fileExt = fileExt;
			this.outputFileCopyFormula = outputFileCopyFormula;
		}

		public EPTextExportOptions Copy() {
			return new EPTextExportOptions(destFolder, fileName, colDelimiter, rowDelimiter, fileExt, outputFileCopyFormula);
		}

	}
	
	/// <summary>
	/// CSV target with a header flag and a column delimiter string; Copy rebuilds the object from
	/// its five constructor arguments.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public class EPCsvExportOptions {
		
		public string destFolder;
		public string fileName;
		public bool includeHeaders;
		public string colDelimiter;
		public string outputFileCopyFormula;
		
		public EPOutputFileCopy fileCopy;

		public EPCsvExportOptions(string destFolder, string fileName, bool includeHeaders, string colDelimiter, string outputFileCopyFormula) {
			this.destFolder = destFolder;
			this.fileName = fileName;
			this.includeHeaders = includeHeaders;
			this.colDelimiter = colDelimiter;
			this.outputFileCopyFormula = outputFileCopyFormula;
		}

		public EPCsvExportOptions Copy() {
			return new EPCsvExportOptions(destFolder, fileName, includeHeaders, colDelimiter, outputFileCopyFormula);
		}

	}

	/// <summary>
	/// SQL Server target. The constructor chosen decides ntAuth: the four-argument form sets it to
	/// true and leaves username and password null, while the six-argument form stores the
	/// credentials and sets it to false.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public class EPSqlServerExportOptions {
		
		public string username;
		public string password;
		public bool ntAuth;
		public string server;
		public string databaseName;
		public string tableName;
		public ESqlReplace replace;

		/// <summary>
		/// The form without credentials; username and password stay null, and ntAuth is forced to
		/// true.
		/// </summary>
		public EPSqlServerExportOptions(string server, string databaseName, string tableName, ESqlReplace replace) {
			this.ntAuth = true;
			this.server = server;
			this.databaseName = databaseName;
			this.tableName = tableName;
			this.replace = replace;
		}

		/// <summary>
		/// The credential form; it stores username and password and sets ntAuth to false
		/// explicitly.
		/// </summary>
		public EPSqlServerExportOptions(string username, string password, string server, string databaseName, string tableName, ESqlReplace replace) {
			this.username = username;
			this.password = password;
			this.ntAuth = false;
			this.server = server;
			this.databaseName = databaseName;
			this.tableName = tableName;
			this.replace = replace;
		}

		/// <summary>
		/// Always goes through the constructor that sets ntAuth to true, then the object
		/// initializer overwrites username, password and ntAuth from the source. Because the
		/// initializer runs after the constructor, a source with ntAuth false yields a copy with
		/// ntAuth false.
		/// </summary>
		public EPSqlServerExportOptions Copy() {
			return new EPSqlServerExportOptions(server, databaseName, tableName, replace) {
				username = this.username,
				password = this.password,
				ntAuth = this.ntAuth
			};
		}

	}
	
	/// <summary>
	/// Folder and file name pair held by the fileCopy fields of the Excel, XML, text and CSV
	/// options; it has no Copy method of its own.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public class EPOutputFileCopy {
		
		public string destFolder;
		public string fileName;

		public EPOutputFileCopy(string destFolder, string fileName) {
			this.destFolder = destFolder;
			this.fileName = fileName;
		}
	}

	/// <summary>
	/// Describes one ODBC entry by name, driver, an IsWow flag and a description; these four fields
	/// are set once in the constructor and exposed only through getters.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	public class ODBCItem {
		
		public ODBCItem(string name, string driver, bool isWow, string description) {
			this.name = name;
			this.driver = driver;
			this.isWow = isWow;
			this.description = description;
		}
		
		private string name;
		private string driver;
		private bool isWow;
		private string description;
		/// <summary>
		/// Null after construction; it can be assigned only through the RegistryODBC setter, and
		/// the other four fields are fixed once the object is built.
		/// </summary>
		private IRegistryODBC registryODBC;

		#region Public properties

		[System.Runtime.Serialization.DataMemberAttribute]
		public string Name
		{
			get { return name; }
		}

		[System.Runtime.Serialization.DataMemberAttribute]
		public string Driver
		{
			get { return driver; }
		}

		[System.Runtime.Serialization.DataMemberAttribute]
		public bool IsWow
		{
			get { return isWow; }
		}

		[System.Runtime.Serialization.DataMemberAttribute]
		public string Description
		{
			get { return description; }
		}

		/// <summary>
		/// The one settable property on this class, so callers attach the registry reader after
		/// construction, and several items can share one reader object.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute]
		public IRegistryODBC RegistryODBC {
			get { return registryODBC; }
			set { registryODBC = value; }
		}

		#endregion
	}

	#region Public enums

	/// <summary>
	/// Many members in the enums below are aliases that share a numeric value with another member.
	/// Parsing any alias yields that value, comparison cannot tell aliases apart, and Enum.ToString
	/// on such a value returns one of the matching names without a guaranteed choice. Here noSync,
	/// Manual, DISABLED and None are all 0.
	/// </summary>
	public enum EADMode {noSync, full, container, Manual = noSync, DISABLED = noSync, None = noSync, Full = full, Mixed = container, Simple = container, PASSWOARD_AND_MEMBEROF = full}
	public enum EAccessReplace {replace, append, _append = append, _replaceIfExists = replace, None = replace, ReplaceTable = replace, ClearTable = append}
	public enum EAddDashTypeResult {OK, NameTaken, Ok = OK, NameAlreadyTaken = NameTaken}
	public enum EAddEPTypeResult {OK, NameTaken, SUCCESS = OK, FAILURE = NameTaken, Success = OK, NewNameAlreadyExistsInDB = NameTaken}
	public enum EAddLPTypeResult {OK, NameTaken, Success = OK, Other = NameTaken, LPTypeAlreadyPresent = NameTaken}
	public enum EAddRelationResult {duplicate, typeConflict, ok, DuplicateRelationViolated = duplicate, FamilyTypeViolated = typeConflict, Success = ok, CONFLICTING_COLUMN_TYPES = typeConflict, EXISTS = duplicate, SUCCEED = ok, added = ok, ColumnCombinationDuplicated = duplicate, JoinTypeConflict = typeConflict}
	/// <summary>
	/// unexpectedFail is pinned to 2, the next value after NameTaken (1); the aliases then reuse 0
	/// and 1, so the type has three distinct values.
	/// </summary>
	public enum EAddUserGroupResult {OK, NameTaken, success = OK, unexpectedFail = 2, UsergroupnameTaken = NameTaken, Success = OK, NameAlreadyTaken = NameTaken}
	/// <summary>
	/// Values run OK 0, UsernameTaken 1, Keyword 2, PureAdmin 3 and NoRoles 4. The explicit 4
	/// equals the value implicit numbering would give, and every later name is an alias of 0 to 3.
	/// </summary>
	public enum EAddUserResult {OK, UsernameTaken, Keyword, PureAdmin, NoRoles = 4, Added = OK, Ok = OK, Success = OK, SUCCESSFUL = OK, AlreadyExists = UsernameTaken, ERROR_NAME_TAKEN = UsernameTaken, BadUserName = Keyword, ERROR_KEYWORD = Keyword, UserIsKeyword = Keyword, UserNameIsKeyword = Keyword, Reserved = Keyword, AdminNeedsSpecialUserType = PureAdmin, ERROR_ADMIN_NOT_RM = PureAdmin, NoUsername = PureAdmin}
	public enum EAggrFun {avg, count, max, min, sum, Avg = avg, Count = count, Max = max, Min = min, Sum = sum, Average = avg}
	public enum EArrowType {standard, triangle, ARROW = standard, TRIANGLE = triangle}
	public enum EAuthLevel {none, basic,full, Anonymous = none, NotLogged = none, NoPassword = none, NO_AUTHORIZATION_NEEDED = none, installation = none, noLogIn = none, Basic = basic, Restricted = basic, Full = full, Unlimited = full}
	public enum EBrowseType {source, destFolder, destFile}
	/// <summary>
	/// Only the first four members get their own values (0 to 3); every later name, including the
	/// YES_ names and HasRows, is an alias of one of them.
	/// </summary>
	public enum ECanInitKpi {initAlreadyExecuted, notPossibleAnymore_ScoresExist, notPossibleYet_NoDataAtLowerLevel, yes, AlreadyDone = initAlreadyExecuted, NotPossible = notPossibleAnymore_ScoresExist, NotReadyYet = notPossibleYet_NoDataAtLowerLevel, IsPossible = yes, CanInit = yes, Yes = yes, HasRows = notPossibleAnymore_ScoresExist, HasRowsRadKpi = initAlreadyExecuted, YES_Base = initAlreadyExecuted, YES_Property = notPossibleAnymore_ScoresExist, YES_Behaviour = notPossibleYet_NoDataAtLowerLevel, YES_Kpi = yes, Possible = yes, AlreadyInitialized = initAlreadyExecuted, ScoresExist = notPossibleAnymore_ScoresExist, LowLevelNoScores = notPossibleYet_NoDataAtLowerLevel}
	public enum ECmd {create, basedOn, update, Create = create, NEW = create, New = create, AddNew = create, Add = create, CreateDictionary = create, createDict = create, cmdNew = create, None = create, build = create, Unknown = create, Export = create, Dict = create, BASED = basedOn, based = basedOn, Clone = basedOn, Copy = basedOn, UPDATE = update, Update = update, add = create, edit = update, @new = create}
	public enum EColumnFunction {groupBy, min, max, average, count, sum, NONE = groupBy, GROUP_BY = groupBy, Group = groupBy, none = groupBy, None = groupBy, minimum = min, maximum = max, avg = average, count_distinct = count}
	/// <summary>
	/// Members without a value count up from the one before, so number 0, date 1, text 2, longtext
	/// 3 and other 4. NUMBER_COLOR is 5, NUMBER_COLOR_CUSTOM is 6 and datetime is 7, which differs
	/// from dateTime and DateTime (both 1).
	/// </summary>
	public enum EColumnType {number, date, text, longtext, other, others = other, dateTime = date, STRING = text, NUMBER = number, DATE = date, NUMBER_COLOR = other+1, NUMBER_COLOR_CUSTOM = other+2, Number = number, Num = number, Numeric = number, Date = date, DateTime = date, Text = text, TEXT = text, AlphaNumeric = text, NTEXT = longtext, AutoNumber = longtext, OTHER = other, ETdatetime = date, dtDateTime = date, eCTDate = date, eCTNumber = number, floatNumber = number, columnNormal = number, FACT = number, DIMENSION = text, TypeAlpha = text, varchar = text, ctText = text, ctMemo = longtext, ntext = longtext, HTMLString = longtext, SimpleString = longtext, boolean = other, binary = other, ctBoolean = other, datetime = other+3}
	public enum EContinuation {and, or, AND = and, OR = or, And = and, Or = or}
	public enum EConvertType {rangeToImage, chartToImage, fileToHtml, rangeToHtml, sheetToHtml, CT_Thumb = rangeToImage, CT_Full = chartToImage, ChartToImage = chartToImage, ConvertChart = chartToImage, EXCEL_TO_IMAGE_CHART = chartToImage, RangeToImage = rangeToImage, ConvertRangeToImage = rangeToImage, EXCEL_TO_GIF_RANGE = rangeToImage, FileToHtml = fileToHtml, ConvertWorkbook = fileToHtml, EXCEL_TO_HTML_WORKBOOK = fileToHtml, RangeToHtml = rangeToHtml, ConvertRange = rangeToHtml, EXCEL_TO_IMAGE_RANGE = rangeToHtml, SheetToHtml = sheetToHtml, ConvertSheet = sheetToHtml, EXCEL_TO_HTML_SHEET = sheetToHtml}
	public enum ECopyType {copy, move, copyAndRename, moveAndRename, CopyFile = copy, NoOverwrite = copy, HDCC = copy, MoveFile = move, Move = move, CCHD = move, CopyFileTimestamp = copyAndRename, NoOverwriteRenameTS = copyAndRename, HDH = copyAndRename, HHD = moveAndRename, MoveFolder = copyAndRename, MoveFiles = move, CopyAndMoveFiles = copy, CopyParams = copy, CopyResults = moveAndRename, LP = copyAndRename, File = moveAndRename, Dir = copy, Pg = move}
	/// <summary>
	/// The fifteen lower-case members take 0 to 14, with range at 14, and IsTrue through
	/// IsFalseInFCSP are pinned to 15 to 20, right after range; every other name is an alias of 0
	/// to 14.
	/// </summary>
	public enum ECriteriaType {beginsWith, contains, doesNotBeginWith, doesNotContain, doesNotEndWith, doesNotEqual, endsWith, equals, inList, isGreaterThanOrEqualTo, isGreaterThan, isLessThanOrEqualTo, isLessThan, notInList, range, Equals = equals, DoesNotEqual = doesNotEqual, GreaterThan = isGreaterThan, LessThan = isLessThan, LessThanOrEqualTo = isLessThanOrEqualTo, GreaterThanOrEqualTo = isGreaterThanOrEqualTo, StartsWith = beginsWith, DoesNotStartWith = doesNotBeginWith, EndsWith = endsWith, DoesNotEndWith = doesNotEndWith, Contains = contains, DoesNotContain = doesNotContain, IS_EQUAL_TO = equals, IS_NOT_EQUAL_TO = doesNotEqual, IS_GREATER_THAN = isGreaterThan, IS_LESS_THAN = isLessThan, IS_GREATER_OR_EQUAL_THAN = isGreaterThanOrEqualTo, IS_LESS_OR_EQUAL_THAN = isLessThanOrEqualTo, BEGINS_WITH = beginsWith, NOT_BEGINS_WITH = doesNotBeginWith, ENDS_WITH = endsWith, NOT_ENDS_WITH = doesNotEndWith, CONTAINS = contains, NOT_CONTAINS = doesNotContain, Like = equals, NotEqual = doesNotEqual, Bigger = isGreaterThan, Smaller = isLessThan, EqualOrSmaller = isLessThanOrEqualTo, EqualOrBigger = isGreaterThanOrEqualTo, LikeBegins = beginsWith, NotLikeBegins = doesNotBeginWith, LikeEnds = endsWith, NotLikeEnds = doesNotEndWith, LikeContains = contains, NotLikeContains = doesNotContain, SameAs = equals, NotSameAs = doesNotEqual, BeginningWith = beginsWith, NotBeginningWith = doesNotBeginWith, EndingWith = endsWith, NotEndingWith = doesNotEndWith, Containing = contains, NotContaining = doesNotContain, EQUAL_TO = equals, NOT_EQUAL_TO = doesNotEqual, GREATER = isGreaterThan, LESS = isLessThan, LESS_EQUAL = isLessThanOrEqualTo, GREATER_EQUAL = isGreaterThanOrEqualTo, BEGIN_WITH = beginsWith, NOT_BEGIN_WITH = doesNotBeginWith, END_WITH = endsWith, NOT_END_WITH = doesNotEndWith, CONT_WITH = contains, NOT_CONT_WITH = doesNotContain, BETWEEN = range, INTERVAL = range, CONTAINEDIN = inList, NOTCONTAINEDIN = notInList, IN = inList, NOTIN = notInList, IsInList = inList, IsNotInList = notInList, ListEq = inList, LIST = inList, LIST_PROMPT = notInList, Distinct = doesNotEqual, Equal = equals, Eq = equals, EqualsTo = equals, NotEq = doesNotEqual, NotEqualsTo = doesNotEqual, GreaterEqualThan = isGreaterThanOrEqualTo, GreaterOrEqualsTo = isGreaterThanOrEqualTo, GreaterThanEq = isGreaterThanOrEqualTo, LessEqualThan = isLessThanOrEqualTo, LessOrEqualsTo = isLessThanOrEqualTo, LessThanEq = isLessThanOrEqualTo, NotLike = doesNotEqual, IsTrue = 15, IsFalse = 16, IsNotTrue = 17, IsNotFalse = 18, IsTrueInFCSP = 19, IsFalseInFCSP = 20}
	public enum ECsvEscapeType {on, nonEmptyOnly, off, DontEscape = off, DontUsePairs = on, AllInside = on, ALL = on, NON_EMPTY_ONLY = nonEmptyOnly, NONE = off}
	public enum EDashDetailsMode {create, createBasedOn, edit, Edit = edit, New = create, BasedOn = createBasedOn, EditCreate = edit, Duplicate = createBasedOn}
	public enum EDashboardImportAction {create, replace, Create = create, copy = create, update = replace, ReplaceDash = replace, CreateNewDash = create, New = create}
	public enum EDataType {text, number, date, STRING = text, NUMBER = number, DATE = date, Sum = number, Date = date, Numeric = number, Text = text}
	public enum EDeleteUserResult {OK, Deactivated, Error, Ok = OK, OnlyDeactivated = Deactivated}
	public enum EDemoInclude {includeDemo, onlyDemo, excludeDemo, Include = includeDemo, Both = includeDemo, Exclude = excludeDemo, DemoExcluded = excludeDemo, OnlyDemos = onlyDemo, DemoOnly = onlyDemo, Only = onlyDemo, With = includeDemo, Without = excludeDemo, All = includeDemo, OnlyDemo = onlyDemo, OnlyNotDemo = excludeDemo, UserDefinedOnly = excludeDemo, None = excludeDemo}
	public enum EDictCFOperation {divide, multiply, add, subtract, division = divide, addition = add, multiplication = multiply}
	/// <summary>
	/// Values follow (h minus 1) times 4 plus (v minus 1). For example h2v1 is 4 and h3v4 is 11,
	/// which is why Twelve equals h3v4; NONE and Vertical1 are 0.
	/// </summary>
	public enum EDisplayGrid {h1v1, h1v2, h1v3, h1v4,
							 h2v1, h2v2, h2v3, h2v4,
	                         h3v1, h3v2, h3v3, h3v4,
	                         h4v1, h4v2, h4v3, h4v4, Vertical1 = h1v1, Vertical2 = h1v2, Vertical3 = h1v3, Vertical4 = h1v4, Grid2x1 = h2v1, Grid2x2 = h2v2, Grid2x3 = h2v3, Grid2x4 = h2v4, Grid3x1 = h3v1, Grid3x2 = h3v2, Grid3x3 = h3v3, Grid3x4 = h3v4, Grid4x1 = h4v1, Grid4x2 = h4v2, Grid4x3 = h4v3, Grid4x4 = h4v4, Twelve = h3v4, NONE = h1v1}
	/// <summary>
	/// With DataContract on an enum, the serializer writes only members marked EnumMember. The nine
	/// marked members cover values 0 to 8, and each alias reuses one of those values.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute]
	public enum EEPResultType {[System.Runtime.Serialization.EnumMember]excel, [System.Runtime.Serialization.EnumMember]access, [System.Runtime.Serialization.EnumMember]html, [System.Runtime.Serialization.EnumMember]xml, [System.Runtime.Serialization.EnumMember]csv, [System.Runtime.Serialization.EnumMember]text, [System.Runtime.Serialization.EnumMember]sql, [System.Runtime.Serialization.EnumMember]sqlForDrilldowns, [System.Runtime.Serialization.EnumMember]sqlForKpi, EXCEL = excel, ACCESS = access, _database = access, HTML = html, Html = html, XML = xml, Xml = xml, CSV = csv, CsvExport = csv, TXT = text, Text = text, SQL_SERVER = sql, SQL_DRILLDOWN = sqlForDrilldowns, DrilldownExport = sqlForDrilldowns, Kpi_ScorecardData = sqlForKpi}
	public enum EExcelReplace {appendSheet, replaceWorkbook, replaceSheet, updateSheet, addExport = appendSheet, REPLACE_SHEET = replaceSheet, Replace = replaceSheet, expOverWholeSheet = replaceSheet, ReplaceAll = replaceWorkbook, expOverWholeWorkbook = replaceWorkbook, test = replaceWorkbook, Update = updateSheet, expOverLimitedRows = updateSheet, replaceWholeFile = replaceWorkbook, replaceWorksheet = replaceSheet, appendDataFromTheLastSheetToTheLastRow = appendSheet, updateDataAtTheSameLocation = updateSheet}
	public enum EGraphType {linePoints, line, area, linePointsSmooth, lineSmooth, areaSmooth, bars, barsTop, LINE_WITH_POINTS = linePoints, LINE = line, AREA = area, LINE_WITH_POINTS_SMOOTH = linePointsSmooth, LINE_SMOOTH = lineSmooth, AREA_SMOOTH = areaSmooth, BAR = bars, BAR_TOP = barsTop, Targetted = linePoints}
	public enum EImportType {dict, ep, lp, dash, user, User = user, Users = user, UsersType = user, userImport = user, users = user, Dict = dict, Dictionaries = dict, DictionariesType = dict, Dictionary = dict, dictDefImport = dict, dictionaries = dict, dictionary = dict, EP = ep, EPs = ep, Ep = ep, EpsType = ep, ExcelProcess = ep, ExportProcess = ep, ExportProfiles = ep, NonDictionaryProcess = ep, epImport = ep, eps = ep, LP = lp, LPs = lp, Lp = lp, LpsType = lp, LaunchProfiles = lp, LoadProcess = lp, LogicProcess = lp, lpImport = lp, lps = lp, ExportLP = lp, DASH = dash, Dash = dash, Dashboard = dash, Dashboards = dash, DashboardsType = dash, dashImport = dash, dashboard = dash, dashboards = dash}
	public enum ELPImportAction {create, replace, useExisting, Create = create, CREATE = create, Replace = replace, REPLACE = replace, update = replace, UseExisting = useExisting, nothing = useExisting}
	/// <summary>
	/// Numbering starts at OpenText 1 and runs to SapImport 19, then Delete through
	/// CompressTextFile are pinned to 20 to 24. No member has the value 0, which is the default
	/// value of a field of this type.
	/// </summary>
	public enum ELPLineProcessType {OpenText = 1, OpenExcel, Rename, CopyRename, MoveRename, Copy, Move, Mail, Zip, Xsl, SMS, Convert, OpenHtml, Pdf, PrintExcel, UploadFtpFile, DownloadFtpFile, Csv, SapImport, Excel = OpenExcel, Email = Mail, RenameFile = Rename, Convert75to77 = Convert, CopyFromHDToCC = Copy, CopyFromCCToHD = Move, CopyFromHDToH = CopyRename, CopyFromHToHD = MoveRename, OpenTextFile = OpenText, ZipFile = Zip, XslTransform = Xsl, OpenHtmlFile = OpenHtml, Delete = 20, CompressDiskFile = 21, DecompressDiskFile = 22, CreateFolder = 23, CompressTextFile = 24}
	public enum ELPLineType {OpenEP, Macro, SystemProcess, ProcessControl, EP = OpenEP, landingPadEP = OpenEP, RunMacro = Macro, macro = Macro, System = SystemProcess, Process = SystemProcess, process = SystemProcess, ProcControlWait = ProcessControl, flowControl = ProcessControl}
	public enum ELPSaveResult {success, failure, ownerDoesntAllow, Ok = success, FailedToSave = failure, NotModifiableLP = ownerDoesntAllow, Error = failure, NoModificationAllowed = ownerDoesntAllow}
	public enum ELPSchedulerRepeatUnit {minute, hour, day}
	public enum ELPVarIgnoreMode {canIgnore, usedInView, usedInCF, usedInUserQuery, NoIgnore = canIgnore, IfNull = usedInCF, Ignore = usedInView, none = canIgnore, handMode = usedInCF, fileMode = usedInView, IGNORABLE = canIgnore}
	/// <summary>
	/// none is 0, and d45 and Minus45 both hold 45, so only two distinct values exist.
	/// </summary>
	public enum ELabelRotation {none, d45 = 45, Minus45 = d45}
	/// <summary>
	/// Only valid, and Bypass (no key while trial days remain), mean the license passed. Every other
	/// member names a specific failure, including trialLicense.
	/// </summary>
	public enum ELicenseStatus {expiredLicense, blankLicense, invalidLicense, trialLicense, valid, invalidNIC, invalidNumberOfDesigners, invalidNumberOfNonDesigners, invalidNumberOfDashDesigners, invalidNumberOfDashUsers, invalidNumberOfDrillDesigners, invalidNumberOfDrillUsers, invalidNumberOfKpiDesigners, invalidNumberOfKpiUsers, invalidNumberOfProDesigners, invalidNumberOfProUsers, invalidBuildVer, invalidAccountsCount, invalidDesignerAccountsCount, win2003HotFixRequired, Bypass = 20, Valid = valid, VALID = valid, Accepted = valid, Full = valid, Soft = valid, validTrial = Bypass, AcceptedWarningTrial = Bypass, WillExpire = Bypass, GRACE = Bypass, LimitedExport = Bypass, Expired = expiredLicense, expired = expiredLicense, Invalid = invalidLicense, invalid = invalidLicense, Hard = invalidLicense, InvalidLicenseKey = invalidLicense, NoFile = blankLicense, blank = blankLicense, NotFound = blankLicense, NIC = invalidNIC, NICMismatch = invalidNIC, InvalidNetworkAdapter = invalidNIC, Win2003HotFixRequired = win2003HotFixRequired, Designers = invalidNumberOfDesigners, User_Designers = invalidNumberOfDesigners, DesignersExcessError = invalidNumberOfDesigners, NonDesigners = invalidNumberOfNonDesigners, User_NonDesigners = invalidNumberOfNonDesigners, NonDesignersExcessError = invalidNumberOfNonDesigners, DashboardsDesigners = invalidNumberOfDashDesigners, User_DashDesigners = invalidNumberOfDashDesigners, DashboardDesignersExcessError = invalidNumberOfDashDesigners, DashboardsNonDesigners = invalidNumberOfDashUsers, User_DashUsers = invalidNumberOfDashUsers, DashboardUsersExcessError = invalidNumberOfDashUsers, DrillDownsDesigners = invalidNumberOfDrillDesigners, User_DrillDesigners = invalidNumberOfDrillDesigners, DrilldownDesignersExcessError = invalidNumberOfDrillDesigners, DrillDownsNonDesigners = invalidNumberOfDrillUsers, User_DrillUsers = invalidNumberOfDrillUsers, DrilldownUsersExcessError = invalidNumberOfDrillUsers, KPIsDesigners = invalidNumberOfKpiDesigners, User_KpiDesigners = invalidNumberOfKpiDesigners, KpiDesignersExcessError = invalidNumberOfKpiDesigners, KPIsNonDesigners = invalidNumberOfKpiUsers, User_KpiUsers = invalidNumberOfKpiUsers, KpiUsersExcessError = invalidNumberOfKpiUsers, ProfileCreatorDesigners = invalidNumberOfProDesigners, User_ProDesigners = invalidNumberOfProDesigners, ProDesignersExcessError = invalidNumberOfProDesigners, ProfileCreatorNonDesigners = invalidNumberOfProUsers, User_ProUsers = invalidNumberOfProUsers, ProUsersExcessError = invalidNumberOfProUsers, Build = invalidBuildVer, BuildVersion = invalidBuildVer, NotMatchingVersion = invalidBuildVer, AccountsCount = invalidAccountsCount, UsersExcessError = invalidAccountsCount, DesignerAccountsCount = invalidDesignerAccountsCount}
	public enum ELoginStatus {OK, ALREADY_LOGGED_IN, NOT_AUTHORIZED_IN_ACTIVE_DIRECTORY, CANT_CREATE_USER_LICENSE_LIMIT, CANT_CREATE_USER_IN_EXPORTER_DB, Success = OK, LoggedIn = ALREADY_LOGGED_IN, CantCreateExporterUserLicenseLimit = CANT_CREATE_USER_LICENSE_LIMIT, CantCreateExporterUser = CANT_CREATE_USER_IN_EXPORTER_DB, NotAuthorizedInActiveDirectory = NOT_AUTHORIZED_IN_ACTIVE_DIRECTORY}
	public enum EOperator {equal, notEqual, lessOrEqual, greaterOrEqual, less, greater, OP_Equals = equal, OP_NotEquals = notEqual, OP_LE = lessOrEqual, OP_GE = greaterOrEqual, OP_LT = less, OP_GT = greater, Equal = equal}
	public enum EPdfType {fileToPdf, rangeToPdf, sheetToPdf, EXCEL_TO_PDF_WORKBOOK = fileToPdf, Workbook = fileToPdf, FileToHtml = fileToPdf, EXCEL_TO_PDF_RANGE = rangeToPdf, Range = rangeToPdf, RangeToHtml = rangeToPdf, EXCEL_TO_PDF_SHEET = sheetToPdf, Worksheet = sheetToPdf, SheetToHtml = sheetToPdf}
	/// <summary>
	/// The fifteen base periods take 0 to 14 (h1 0 to y1 14); every later name is an alias of one
	/// of those values.
	/// </summary>
	public enum EProperTimePeriod {h1, h2, h3, h4, h6, h8, h12, d1, w1, m1, m2, m3, m4, m6, y1, Hourly = h1, _2Hourly = h2, _3Hourly = h3, _4Hourly = h4, _6Hourly = h6, _8Hourly = h8, _12Hourly = h12, Daily = d1, Weekly = w1, Monthly = m1, _2Monthly = m2, _3Monthly = m3, _4Monthly = m4, _6Monthly = m6, Yearly = y1, OneHour = h1, TwoHours = h2, ThreeHours = h3, FourHours = h4, SixHours = h6, EightHours = h8, TwelveHours = h12, OneDay = d1, OneWeek = w1, OneMonth = m1, TwoMonths = m2, ThreeMonths = m3, FourMonths = m4, SixMonths = m6, OneYear = y1, Twice_Daily = h12, Three_Times_Daily = h8, Four_Times_Daily = h6, Six_Times_Daily = h4, Eight_Times_Daily = h3, Twelve_Times_Daily = h2, Bi_Monthly = m2, Quarterly = m3, Tri_Annual = m4, Semi_Annual = m6, Annually = y1, HOURS = h1, TWO_HOURS = h2, THREE_HOURS = h3, FOUR_HOURS = h4, SIX_HOURS = h6, ONESHOT_HISTORICAL = h8, MINUTES = h12, DAY = d1, Day = d1, WEEK = w1, EveryWeek = w1, MondayStartWeek = w1, MONTH = m1, CalendarMonth = m1, TWO_MONTHS = m2, QUARTER = m3, SIX_MONTHS = m4, TWO_QUARTERS = m6, YEAR = y1}
	public enum ERelationType {innerJoin, leftJoin, rightJoin, fullJoin, RT_Inner = innerJoin, RT_LeftOuter = leftJoin, RT_RightOuter = rightJoin, Inner = innerJoin, LeftOuter = leftJoin, RightOuter = rightJoin, OneToMany = innerJoin, leftOuterJoin = leftJoin, rightOuterJoin = rightJoin, InnerJoin = innerJoin, LeftJoin = leftJoin, RightJoin = rightJoin, FullJoin = fullJoin, LeftOutterJoin = leftJoin, RightOuterJoin = rightJoin, FullOuterJoin = fullJoin}
	public enum EReport {view, ep, unsaved, View = view, VIEW = view, Standard = view, QEP = view, TReport = view, EP = ep, eEP = ep, EpReport = ep, Enhanced_Pivot = ep, Extraction = ep, Report = ep, StoredProcedure = ep, Excel = ep, BASIC = ep, Pivot = unsaved, Query = unsaved, Fixed = unsaved, Relations = unsaved, NEW = unsaved, none = unsaved, noReport = unsaved}
	public enum EReportItemImportAction {create, replace, useExisting, Create = create, CREATE = create, Add = create, Replace = replace, REPLACE = replace, update = replace, UseExisting = useExisting, USE_EXISTING = useExisting, replaceContent = useExisting, nothing = useExisting, Skip = useExisting}
	public enum ERuntimeVarParamsMode {edit, run, schedulerDetails, editInst, userProcessEP, userProcessLP, schedulerDetailsUserProcess, editInstUserProcess, dashboard, scorecardsInit, Edit = edit, EP = edit, Run = run, RUN = run, runPurpose = run, SchedulerDetails = schedulerDetails, SCHEDULE = schedulerDetails, manageSchedule = schedulerDetails, EditInst = editInst, SCHEDULE_INST = editInst, viewInstance = editInst, ExportEP = userProcessEP, ESRef = userProcessEP, RUN_RESUBMIT_MANUAL = userProcessEP, RunLP = userProcessLP, RunProcedure = userProcessLP, SCHEDULE_U_MANUAL = userProcessLP, RECURRENT_MANUAL = userProcessLP, ScheduleLP = schedulerDetailsUserProcess, SCHEDULE_MANUAL = schedulerDetailsUserProcess, ScheduleLP_Edit_StaticVarOnly = editInstUserProcess, ModifySchedulerParams = editInstUserProcess, SCHEDULE_INST_U = editInstUserProcess, DASHBOARDS = dashboard, dashboards = dashboard, EPBasedKpiParams = scorecardsInit, EndingPointBasedRuntimeVarsKpi = scorecardsInit}
	/// <summary>
	/// Several members are pinned out of sequence, and numbering resumes after each pin. Name to
	/// ChangeValue are 0 to 3, TrendImg restarts at 4, the plain and colour variants fill 4 to 22,
	/// and the ChangePerc variants sit at 23 to 26. ChangeSpeedo is 27, artKpiName1 is 30, and the
	/// rest count up from 32.
	/// </summary>
	public enum EScColumnType {Name, POT, DiffValue, ChangeValue, ChangePercValue = 23, TrendImg = 4, PrevExecDate, LatestExecDate, PrevScore, LatestScore, TargetScore, AggrFun, DateRange, DiffNoColor, ChangeNoColor, ChangePercNoColor = 24, DiffPlusTarget = 14, DiffPlusTargetNoColor, ChangeWithArrow, ChangePercWithArrow = 25, ChangeWithTriangle = 17, ChangePercWithTriangle = 26, Actions = 18, DiffSmoothValue, DiffSmoothNoColor, DiffSmoothPlusTarget, DiffSmoothPlusTargetNoColor, ChangeSpeedo = 27, DiffSpeedo, DiffSmoothSpeedo, artKpiName1 = 30, artKpiName2 = 31, ftPer, ftRowIdxFormulas1, ftRowIdxFormulas2, ftRowIdxFormulas3, ftRowIdxVal, ftRowIdxSymb1, ftRowIdxSymb2, ftRowLpTL, ftRowLpBL, ftRowLpDR, ftRowLpVals, ftRowLpInfo, ftRowKpiCurrMonth, ftRowKpiCurrYtd, ftRowKpiCurrPrev, ftRowKpiCurrDevPer, ftRowKpiCurrNOK, ftRowKpiPer1, ftKpiDetails, ftKpiModify, ftRowKpiTargetMonth, ftRowKpiTargetYtd, ftRowKpiDevMonth, ftRowKpiDevYtd, ftRowKpiStatusMonth, ftRowKpiStatusYtd, ftRowKpiReason1, ftRowKpiReason2, ftRowKpiTolerance, ftRowKpiLastInit, Sequence, KpiName, LatestExecDateDate, ProperPot, ResultValue, ResultNote, ResultValueMade, AvgResultToDateMade, Target, TargetMade, EpbfName, Factor5DWM4, Weight, FactorPastDueWarn, FactorPastDue, LastResultStartDate, ResultStartDate, ScorecardName, NoWeekDays, AggregationType, EpqfFactor, Factor3DTAT, FactorLastResultStartWarn, FactorLastResultStart, EpbxFactor, Factor7WBLB, FactorTrendLength, FactorPreviousTrendLength, FactorCurrentTrendLength, ImprovementDirection}
	public enum EScheduleInstStatus {disabled, enabledYetToRun, notExecuted, executedSuccessfully, executedWithError, pending = enabledYetToRun, expired = notExecuted, success = executedSuccessfully, failure = executedWithError}
	/// <summary>
	/// Values are yesAndDisabled -2, noAndDisabled -1, no 0 and yes 1, so a field of this type with
	/// no assigned value reads as no.
	/// </summary>
	public enum ESelState3 {yesAndDisabled = -2, noAndDisabled, no, yes, Selected = yes, Unselected = no, NotApplicable = noAndDisabled, NoneSelected = no, AllSelected = yes, Disabled = noAndDisabled, Deleted = no, Present = yesAndDisabled, Yes = yes, SELECTED = yes, Checked = yes, Inactive = noAndDisabled, Unchecked = no}
	public enum ESimpleKpiAF {weekly, monthly, Weekly = weekly, Simple = weekly, Monthly = monthly, Advanced = monthly}
	/// <summary>
	/// none is 0 and is the default value of EPExportOptions.simpleTimePeriod; the many aliases
	/// reduce to four values, 0 to 3.
	/// </summary>
	public enum ESimpleTimePeriod {none, daily, weekly, monthly, Day = daily, Week = weekly, Month = monthly, Adapt = none, Manual = none, Daily = daily, Weekly = weekly, Monthly = monthly, DAILY = daily, dailies = daily, WEEKLY = weekly, weeklies = weekly, MONTHLY = monthly, monthlies = monthly, NONE = none, None = none, no = none, Undefined = none, TodayOnary = none}
	public enum ESpeedoType {change, diffTotal, diffSmooth, Progress = change, Normal = diffTotal, Innovation = diffSmooth}
	public enum ESqlReplace {replaceTable, appendData, replaceData, DROP_TABLE_CREATE_TABLE_INSERT = replaceTable, UpdateInsert = appendData, Replace = replaceTable, Append = appendData, dropCreateTable = replaceTable, append = appendData, delete = replaceData}
	/// <summary>
	/// Explicit values 1 to 4 with no zero member, so a default instance of this type matches no
	/// named task.
	/// </summary>
	public enum EStartupTask {recreateDemoDrilldowns = 1, createDemoDashboards = 2, createSysLPsSchedule = 3, recreateDemoKpis = 4, ReCreateDemoDrilldowns = recreateDemoDrilldowns, CreateDemoDashboards = createDemoDashboards, CreateSysLPsSchedule = createSysLPsSchedule, CreateDemoKpis = recreateDemoKpis}
	public enum EThousandSep {none, space, comma}
	public enum ETimeUnit {hours, days, weeks, months, years, Hours = hours, Days = days, Weeks = weeks, Months = months, Years = years, Hr = hours, Day = days, Wk = weeks, Mon = months, Yr = years, Hour = hours, Week = weeks, Month = months, Year = years}
	public enum EUpdateDashTypeResult {OK, NameTaken, Ok = OK, NameAlreadyTaken = NameTaken}
	public enum EUpdateEPTypeResult {OK, NameTaken, SUCCESS = OK, FAILURE = NameTaken, Success = OK, NewNameAlreadyExistsInDB = NameTaken}
	public enum EUpdateLPTypeResult {OK, NameTaken, Success = OK, Other = NameTaken, LPTypeAlreadyPresent = NameTaken}
	public enum EUpdateUserGroupResult {OK, NameTaken, success = OK, unexpectedFail = 2, Success = OK, NameAlreadyTaken = NameTaken}
	public enum EUserProcessImportAction {create, replace, useExisting, Create = create, Replace = replace, UseExisting = useExisting, update = replace, nothing = useExisting}
	public enum EUserRole {UserProcess, Dashboard, Designer, Administrator, Drilldown, Scorecard, admin = Administrator, configurator = Administrator, designer = Designer, Expert = Designer, useRole = UserProcess, User = UserProcess, dashboardDesigner = Dashboard, drilldownDesigner = Drilldown, imsuser = Drilldown, kpiDesigner = Scorecard, ChangeRoleScorecards = Scorecard}
	/// <summary>
	/// basic 0, medium 1, advanced 2 and ActiveDirectory 3 are the members marked EnumMember; the
	/// unmarked aliases reuse those values, so every named value can still be serialized.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute]
	public enum EUserType {[System.Runtime.Serialization.EnumMember]basic, [System.Runtime.Serialization.EnumMember]medium, [System.Runtime.Serialization.EnumMember]advanced, Basic = basic, Medium = medium, Advanced = advanced, [System.Runtime.Serialization.EnumMember]ActiveDirectory = 3, PowerUser = advanced, User = basic, ActiveDirectoryUser = ActiveDirectory, basicUser = basic}
	public enum EValidateDataPathResult {ok, wrongPath, localPathNotAllowed, wrongFormat, Ok = ok, LocalFilesystemNoAccess = localPathNotAllowed, BadFormat = wrongFormat, NotValid = wrongPath}
	public enum EValidateDictNameResult {OK, keyword, taken}
	public enum EVarImportAction {create, replace, useExisting, Create = create, Replace = replace, update = replace, UseExisting = useExisting, nothing = useExisting, Ignore = useExisting}
	public enum EVariableType {runtime, predefined, Runtime = runtime, RUNTIME = runtime, VariableRuntime = runtime, Dictionary = runtime, COLUMN = runtime, user = runtime, Predefined = predefined, PREDEFINED = predefined, FIXED = predefined, system = predefined}
	/// <summary>
	/// STANDALONE 0, IBUILDER 1 and NOT_SET 2; an unassigned field of this type therefore reads as
	/// STANDALONE, not NOT_SET.
	/// </summary>
	public enum ExporterMode {STANDALONE, IBUILDER, NOT_SET, LIVECENTRALMODE = STANDALONE, iBuilder = IBUILDER, Login = STANDALONE, IBuilder = IBUILDER, iBuilderOnline = IBUILDER, bim2eXP = IBUILDER}

	#endregion

	/// <summary>
	/// Read-only IsChecked for items shown in a check-box grid; the interface declares no setter.
	/// </summary>
	public interface ICheckBoxGridViewItem {
		bool IsChecked {get;}
	}
	/// <summary>
	/// Separates reading ODBC data from the Windows registry out of ODBCItem, which only holds the
	/// reader through its RegistryODBC property.
	/// </summary>
	public interface IRegistryODBC {	
		/// <summary>
		/// Takes an open Microsoft.Win32.RegistryKey and reports its result as a bool.
		/// </summary>
		bool Read(Microsoft.Win32.RegistryKey regkey);
	}
}
