-- eXPorter2 repository: tables of a new database (InstallManagerSqlServer.CreateDatabase runs it, then writes eXPorterDBVersion).
CREATE TABLE [dbo].[ComputedField] (
	[IDComputedField] Int IDENTITY(1,1) NOT NULL,
	[IDReport] Int NOT NULL,
	[Name] NVarChar(50) NOT NULL,
	[Description] NText NOT NULL,
	[Formula] NText NOT NULL,
	[ColumnType] TinyInt NOT NULL,
	[ReplaceNULL] Bit NOT NULL DEFAULT (0),
	[ForceDataType] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_ComputedField] PRIMARY KEY CLUSTERED ([IDComputedField])
)
GO
CREATE TABLE [dbo].[ComputedFieldComputedField] (
	[IDComputedField] Int NOT NULL,
	[IDComputedFieldUsed] Int NOT NULL,
	CONSTRAINT [PK_ComputedFieldComputedField] PRIMARY KEY CLUSTERED ([IDComputedField], [IDComputedFieldUsed])
)
GO
CREATE TABLE [dbo].[ComputedFieldReportColumn] (
	[IDComputedField] Int NOT NULL,
	[IDReportColumn] Int NOT NULL,
	CONSTRAINT [PK_ComputedFieldReportColumn] PRIMARY KEY CLUSTERED ([IDComputedField], [IDReportColumn])
)
GO
CREATE TABLE [dbo].[ComputedFieldVarPredefined] (
	[IDComputedField] Int NOT NULL,
	[IDVarPredefined] Int NOT NULL,
	CONSTRAINT [PK_ComputedFieldVarPredefined] PRIMARY KEY CLUSTERED ([IDComputedField], [IDVarPredefined])
)
GO
CREATE TABLE [dbo].[ComputedFieldVarRuntime] (
	[IDComputedField] Int NOT NULL,
	[IDVarRuntime] Int NOT NULL,
	CONSTRAINT [PK_ComputedFieldVarRuntime] PRIMARY KEY CLUSTERED ([IDComputedField], [IDVarRuntime])
)
GO
CREATE TABLE [dbo].[DashLP] (
	[DashboardName] NVarChar(200) NOT NULL,
	[LPName] NVarChar(200) NOT NULL,
	[Sequence] SmallInt NOT NULL,
	CONSTRAINT [PK_DashLP] PRIMARY KEY CLUSTERED ([DashboardName], [LPName])
)
GO
CREATE TABLE [dbo].[DashType] (
	[DashTypeName] NVarChar(50) NOT NULL,
	CONSTRAINT [PK_DashType] PRIMARY KEY CLUSTERED ([DashTypeName])
)
GO
CREATE TABLE [dbo].[Dashboard] (
	[DashboardName] NVarChar(200) NOT NULL,
	[DashTypeName] NVarChar(50) NULL,
	[ColumnsCount] SmallInt NOT NULL,
	[Summary] NVarChar(500) NULL,
	[DashletBGColour] Int NULL,
	[DashletFGColour] Int NULL,
	[CreatorName] NVarChar(50) NULL,
	[DateCreated] SmallDateTime NOT NULL,
	[ModificatorName] NVarChar(50) NULL,
	[DateModified] SmallDateTime NULL,
	[AllowMultipleInstances] Bit NOT NULL DEFAULT (0),
	[AllowRefresh] Bit NOT NULL DEFAULT (0),
	[IsDemo] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_Dashboard] PRIMARY KEY CLUSTERED ([DashboardName])
)
GO
CREATE TABLE [dbo].[Dashlet] (
	[DashboardName] NVarChar(200) NOT NULL,
	[Name] NVarChar(200) NOT NULL,
	[Sequence] SmallInt NOT NULL,
	[PathImage] NText NOT NULL,
	[PathLevelsXml] NText NULL,
	[Summary] NText NULL,
	CONSTRAINT [PK_Dashlet] PRIMARY KEY CLUSTERED ([DashboardName], [Name])
)
GO
CREATE TABLE [dbo].[DictColumn] (
	[IDDictColumn] Int IDENTITY(1,1) NOT NULL,
	[IDDictTable] Int NOT NULL,
	[Name] NVarChar(256) NOT NULL,
	[DataType] Int NOT NULL,
	[Description] NVarChar(100) NOT NULL,
	[MaxLength] Int NULL,
	[Selected] Bit NOT NULL DEFAULT (0),
	[Sequence] Int NOT NULL,
	[CFOperation] SmallInt NULL,
	[CFValue] Float NULL,
	CONSTRAINT [PK_DictColumn] PRIMARY KEY CLUSTERED ([IDDictColumn])
)
GO
CREATE TABLE [dbo].[DictCriteria] (
	[IDDictCriteria] Int IDENTITY(1,1) NOT NULL,
	[IDDictColumn] Int NOT NULL,
	[AndOr] Bit NULL,
	[CriteriaType] SmallInt NOT NULL,
	[ValueSingle] NVarChar(50) NULL,
	[ValueMin] NVarChar(50) NULL,
	[ValueMax] NVarChar(50) NULL,
	[ValueList] NVarChar(3500) NULL,
	[ApplyToAllTables] Bit NOT NULL DEFAULT (0),
	[Sequence] Int NOT NULL,
	CONSTRAINT [PK_DictCriteria] PRIMARY KEY CLUSTERED ([IDDictCriteria])
)
GO
CREATE TABLE [dbo].[DictRelation] (
	[IDDictRelation] Int IDENTITY(1,1) NOT NULL,
	[IDTablePrimary] Int NOT NULL,
	[IDTableSecondary] Int NOT NULL,
	[RelationType] SmallInt NOT NULL,
	[Sequence] Int NULL,
	CONSTRAINT [PK_DictRelation] PRIMARY KEY CLUSTERED ([IDDictRelation])
)
GO
CREATE TABLE [dbo].[DictRelationDetails] (
	[IDDictRelation] Int NOT NULL,
	[IDColumnPrimary] Int NOT NULL,
	[IDColumnSecondary] Int NOT NULL,
	[Operator] SmallInt NOT NULL,
	CONSTRAINT [PK_DictRelationDetails] PRIMARY KEY CLUSTERED ([IDDictRelation], [IDColumnPrimary], [IDColumnSecondary])
)
GO
CREATE TABLE [dbo].[DictTable] (
	[IDDictTable] Int IDENTITY(1,1) NOT NULL,
	[DictName] NVarChar(256) NOT NULL,
	[TableSchema] NVarChar(64) NOT NULL,
	[TableName] NVarChar(128) NOT NULL,
	[Description] NVarChar(100) NOT NULL,
	[IsView] Bit NOT NULL DEFAULT (0),
	[Sequence] Int NOT NULL,
	CONSTRAINT [PK_DictTable] PRIMARY KEY CLUSTERED ([IDDictTable])
)
GO
CREATE TABLE [dbo].[Dictionary] (
	[DictName] NVarChar(256) NOT NULL,
	[DSN] NVarChar(100) NOT NULL,
	[CreatorName] NVarChar(50) NULL,
	[DateCreated] SmallDateTime NOT NULL,
	[ModificatorName] NVarChar(50) NULL,
	[DateModified] SmallDateTime NULL,
	[DriverName] NVarChar(50) NOT NULL,
	[Username] NVarChar(50) NULL,
	[Password] VarChar(512) NULL,
	[IsDemo] bit NULL,
	CONSTRAINT [PK_Dictionary] PRIMARY KEY CLUSTERED ([DictName])
)
GO
CREATE TABLE [dbo].[Drilldown] (
	[IDDrilldown] Int IDENTITY(1,1) NOT NULL,
	[Name] NVarChar(150) NOT NULL,
	[Summary] NVarChar(MAX) NULL,
	[CreatorName] NVarChar(50) NOT NULL,
	[DateCreated] DateTime NOT NULL,
	[ModificatorName] NVarChar(50) NULL,
	[DateModified] DateTime NULL,
	[ThemeId] Int NOT NULL,
	[Owner] NVarChar(50) NULL,
	[AllowModify] Bit NOT NULL DEFAULT (0),
	[IsDemo] Bit NOT NULL DEFAULT (0),
	[DecimalPlaces] Int NOT NULL,
	[ThousandSep] Int NOT NULL,
	[DefineValueColumnColors] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_Drilldown] PRIMARY KEY CLUSTERED ([IDDrilldown])
)
GO
CREATE TABLE [dbo].[DrilldownCust] (
	[IDDrilldownCust] Int IDENTITY(1,1) NOT NULL,
	[IDDrilldown] Int NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	[ThemeId] Int NOT NULL,
	[DecimalPlaces] Int NOT NULL,
	[ThousandSep] Int NOT NULL,
	[DefineValueColumnColors] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_DrilldownCust] PRIMARY KEY CLUSTERED ([IDDrilldownCust])
)
GO
CREATE TABLE [dbo].[DrilldownGroupColumn] (
	[IDDrilldownGroupColumn] Int IDENTITY(1,1) NOT NULL,
	[IDReportColumn] Int NOT NULL,
	[DisplayName] NVarChar(150) NOT NULL,
	CONSTRAINT [PK_DrilldownGroupColumn] PRIMARY KEY CLUSTERED ([IDDrilldownGroupColumn])
)
GO
CREATE TABLE [dbo].[DrilldownLayer] (
	[IDDrilldownLayer] Int IDENTITY(1,1) NOT NULL,
	[IDDrilldown] Int NOT NULL,
	[IDDrilldownGroupColumn] Int NOT NULL,
	[Sequence] Int NOT NULL,
	[Title] NVarChar(150) NOT NULL,
	[ChartType] Int NOT NULL,
	[xTitle] NVarChar(100) NOT NULL,
	[yTitle] NVarChar(100) NOT NULL,
	[Legend] Bit NOT NULL DEFAULT (0),
	[Rotation] Int NOT NULL,
	[ShowDataLabels] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_DrilldownLayer] PRIMARY KEY CLUSTERED ([IDDrilldownLayer])
)
GO
CREATE TABLE [dbo].[DrilldownLayerCust] (
	[IDDrilldownLayerCust] Int IDENTITY(1,1) NOT NULL,
	[IDDrilldownLayer] Int NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	[Title] NVarChar(150) NULL,
	[ChartType] Int NULL,
	[xTitle] NVarChar(100) NULL,
	[yTitle] NVarChar(100) NULL,
	[Legend] Bit NULL,
	[Rotation] Int NULL,
	[ShowDataLabels] Bit NULL,
	CONSTRAINT [PK_DrilldownLayerCust] PRIMARY KEY CLUSTERED ([IDDrilldownLayerCust])
)
GO
CREATE TABLE [dbo].[DrilldownSet] (
	[IDDrilldownSet] Int IDENTITY(1,1) NOT NULL,
	[Name] NVarChar(150) NOT NULL,
	[Summary] NVarChar(MAX) NULL,
	[CreatorName] NVarChar(50) NOT NULL,
	[DateCreated] DateTime NOT NULL,
	[ModificatorName] NVarChar(50) NULL,
	[DateModified] DateTime NULL,
	[ThemeId] Int NOT NULL,
	[DisplayGridIdx] Int NOT NULL,
	[Owner] NVarChar(50) NULL,
	[AllowModify] Bit NOT NULL DEFAULT (0),
	[IsDemo] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_DrilldownSet] PRIMARY KEY CLUSTERED ([IDDrilldownSet])
)
GO
CREATE TABLE [dbo].[DrilldownSetCust] (
	[IDDrilldownSetCust] Int IDENTITY(1,1) NOT NULL,
	[IDDrilldownSet] Int NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	[ThemeId] Int NULL,
	[DisplayGridIdx] Int NULL,
	CONSTRAINT [PK_DrilldownSetCust] PRIMARY KEY CLUSTERED ([IDDrilldownSetCust])
)
GO
CREATE TABLE [dbo].[DrilldownSetItem] (
	[IDDrilldownSetItem] Int IDENTITY(1,1) NOT NULL,
	[IDDrilldownSet] Int NOT NULL,
	[IDDrilldown] Int NOT NULL,
	[Sequence] Int NOT NULL,
	CONSTRAINT [PK_DrilldownSetItem] PRIMARY KEY CLUSTERED ([IDDrilldownSetItem])
)
GO
CREATE TABLE [dbo].[DrilldownSetItemCust] (
	[IDDrilldownSetItemCust] Int IDENTITY(1,1) NOT NULL,
	[IDDrilldownSetItem] Int NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	[Sequence] Int NOT NULL,
	CONSTRAINT [PK_DrilldownSetItemCust] PRIMARY KEY CLUSTERED ([IDDrilldownSetItemCust])
)
GO
CREATE TABLE [dbo].[DrilldownValueColumn] (
	[IDDrilldownValueColumn] Int IDENTITY(1,1) NOT NULL,
	[IDDrilldownLayer] Int NOT NULL,
	[IDReportColumn] Int NOT NULL,
	[DisplayName] NVarChar(150) NOT NULL,
	[Sequence] Int NOT NULL,
	[Caption] NVarChar(150) NOT NULL,
	[IsVisible] Bit NOT NULL DEFAULT (0),
	[Color] NVarChar(50) NULL,
	CONSTRAINT [PK_DrilldownValueColumn] PRIMARY KEY CLUSTERED ([IDDrilldownValueColumn])
)
GO
CREATE TABLE [dbo].[DrilldownValueColumnCust] (
	[IDDrilldownValueColumnCust] Int IDENTITY(1,1) NOT NULL,
	[IDDrilldownValueColumn] Int NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	[Caption] NVarChar(150) NULL,
	[IsVisible] Bit NULL,
	[Color] NVarChar(50) NULL,
	CONSTRAINT [PK_DrilldownValueColumnCust] PRIMARY KEY CLUSTERED ([IDDrilldownValueColumnCust])
)
GO
CREATE TABLE [dbo].[EP] (
	[IDReport] Int NOT NULL,
	[EPName] NVarChar(200) NOT NULL,
	[EPTypeName] NVarChar(50) NULL,
	[UserQuery] NText NULL,
	[Description] NText NULL,
	[AllowModify] Bit NOT NULL DEFAULT (0),
	[DateTimeFormat] NVarChar(50) NULL,
	[UsableInDrilldown] Bit NOT NULL DEFAULT (0),
	[DateLastRun] SmallDateTime NULL,
	[IsHiddenFromMediumUsers] Bit NOT NULL DEFAULT (0),
	[IsDemo] Bit NOT NULL DEFAULT (0),
	[SimpleTimePeriod] Int NOT NULL,
	CONSTRAINT [PK_EP] PRIMARY KEY CLUSTERED ([IDReport])
)
GO
CREATE TABLE [dbo].[EPAccess] (
	[EPIDReport] Int NOT NULL,
	[DestFolder] NText NOT NULL,
	[DatabaseName] NText NOT NULL,
	[TableName] NText NOT NULL,
	[Replace] TinyInt NOT NULL,
	[Use2007FileFormat] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_EPAccess] PRIMARY KEY CLUSTERED ([EPIDReport])
)
GO
CREATE TABLE [dbo].[EPCSV] (
	[EPIDReport] Int NOT NULL,
	[DestFolder] NText NOT NULL,
	[Filename] NText NOT NULL,
	[IncludeHeaders] Bit NOT NULL DEFAULT (0),
	[ColumnDelimiter] NVarChar(50) NOT NULL,
	[OutputFileCopyFormula] NText NULL,
	CONSTRAINT [PK_EPCSV] PRIMARY KEY CLUSTERED ([EPIDReport])
)
GO
CREATE TABLE [dbo].[EPExcel] (
	[EPIDReport] Int NOT NULL,
	[DestFolder] NText NOT NULL,
	[Filename] NText NOT NULL,
	[Sheetname] NText NOT NULL,
	[RowNum] Int NOT NULL,
	[ColumnNum] Int NOT NULL,
	[Replace] TinyInt NOT NULL,
	[SuppressHeaders] Bit NOT NULL DEFAULT (0),
	[NumOfRecords] Int NOT NULL,
	[AllowMacros] Bit NOT NULL DEFAULT (0),
	[UseStyles] Bit NOT NULL DEFAULT (0),
	[ClearFormatting] bit NULL,
	[NoDataUpdating] bit NULL,
	[OutputFileCopyFormula] nvarchar(256) NULL,
	CONSTRAINT [PK_EPExcel] PRIMARY KEY CLUSTERED ([EPIDReport])
)
GO
CREATE TABLE [dbo].[EPHTML] (
	[EPIDReport] Int NOT NULL,
	[DestFolder] NText NOT NULL,
	[Filename] NText NOT NULL,
	CONSTRAINT [PK_EPHTML] PRIMARY KEY CLUSTERED ([EPIDReport])
)
GO
CREATE TABLE [dbo].[EPSQLServer] (
	[EPIDReport] Int NOT NULL,
	[WindowsAuth] Bit NOT NULL DEFAULT (0),
	[Username] NText NULL,
	[Password] NText NULL,
	[Server] NText NOT NULL,
	[DatabaseName] NText NOT NULL,
	[TableName] NText NOT NULL,
	[Replace] TinyInt NOT NULL,
	CONSTRAINT [PK_EPSQLServer] PRIMARY KEY CLUSTERED ([EPIDReport])
)
GO
CREATE TABLE [dbo].[EPText] (
	[EPIDReport] Int NOT NULL,
	[DestFolder] NText NOT NULL,
	[Filename] NText NOT NULL,
	[ColumnDelimiter] NVarChar(50) NOT NULL,
	[RowDelimiter] NVarChar(50) NOT NULL,
	[FileExt] NVarChar(50) NOT NULL,
	[OutputFileCopyFormula] nvarchar(256) NULL,
	CONSTRAINT [PK_EPText] PRIMARY KEY CLUSTERED ([EPIDReport])
)
GO
CREATE TABLE [dbo].[EPType] (
	[EPTypeName] NVarChar(50) NOT NULL,
	CONSTRAINT [PK_EPType] PRIMARY KEY CLUSTERED ([EPTypeName])
)
GO
CREATE TABLE [dbo].[EPXML] (
	[EPIDReport] Int NOT NULL,
	[DestFolder] NText NOT NULL,
	[Filename] NText NOT NULL,
	[OutputFileCopyFormula] nvarchar(256) NULL,
	CONSTRAINT [PK_EPXML] PRIMARY KEY CLUSTERED ([EPIDReport])
)
GO
CREATE TABLE [dbo].[EmailSettings] (
	[AddressFrom] NText NOT NULL,
	[AddressToList] NText NOT NULL,
	[SmtpAddress] NText NOT NULL,
	[SmtpUsername] NText NULL,
	[SmtpPassword] NText NULL,
	[Port] Int NOT NULL,
	[SSL] Bit NOT NULL DEFAULT (0)
)
GO
CREATE TABLE [dbo].[FileCopy] (
	[UserName] NVarChar(50) NOT NULL,
	[EPIDReport] Int NOT NULL,
	[LastCopied] SmallDateTime NOT NULL,
	CONSTRAINT [PK_FileCopy] PRIMARY KEY CLUSTERED ([UserName], [EPIDReport])
)
GO
CREATE TABLE [dbo].[IBuilderAuthorization] (
	[AuthenticationKey] UniqueIdentifier NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	[TimeOfCreation] DateTime NOT NULL,
	CONSTRAINT [PK_IBuilderAuthorization] PRIMARY KEY CLUSTERED ([AuthenticationKey])
)
GO
CREATE TABLE [dbo].[Kpi] (
	[KpiId] Int IDENTITY(1,1) NOT NULL,
	[Name] NVarChar(200) NOT NULL,
	[IsKpiBased] Bit NOT NULL DEFAULT (0),
	[AggrFun] Int NOT NULL,
	[UnitOfMeasure] NVarChar(100) NULL,
	[ProperPot] Int NOT NULL,
	[TargetValue] Decimal(14,4) NULL,
	[TargetValueIsFixed] Bit NOT NULL DEFAULT (0),
	[CreatorName] NVarChar(50) NOT NULL,
	[DateCreated] DateTime NOT NULL,
	[ModificatorName] NVarChar(50) NULL,
	[DateModified] DateTime NOT NULL,
	[DecimalPlaces] Int NOT NULL,
	[InitialImportDone] Bit NOT NULL DEFAULT (0),
	[InitialImportPossible] Bit NOT NULL DEFAULT (0),
	[IsDemo] Bit NOT NULL DEFAULT (0),
	[AllowModify] Bit NOT NULL DEFAULT (0),
	[Owner] NVarChar(50) NULL,
	CONSTRAINT [PK_Kpi] PRIMARY KEY CLUSTERED ([KpiId])
)
GO
CREATE TABLE [dbo].[KpiEPExecution] (
	[KpiEPExecutionId] Int IDENTITY(1,1) NOT NULL,
	[IDReport] Int NOT NULL,
	[ExecutionStarted] DateTime NOT NULL,
	[ExecutionEnded] DateTime NULL,
	[XmlDataDesc] NVarChar(MAX) NULL,
	[ErrorMsg] NVarChar(MAX) NULL,
	[InitForKpiId] Int NULL,
	CONSTRAINT [PK_KpiEPExecution] PRIMARY KEY CLUSTERED ([KpiEPExecutionId])
)
GO
CREATE TABLE [dbo].[KpiHistory] (
	[KpiHistoryId] Int IDENTITY(1,1) NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	[ColumnFittingOn] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_KpiHistory] PRIMARY KEY CLUSTERED ([KpiHistoryId])
)
GO
CREATE TABLE [dbo].[KpiHistoryColumn] (
	[KpiHistoryColumnId] Int IDENTITY(1,1) NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	[ColumnType] Int NOT NULL,
	[Sequence] Int NOT NULL,
	[IsHidden] Bit NOT NULL DEFAULT (0),
	[Width] Int NOT NULL,
	CONSTRAINT [PK_KpiHistoryColumn] PRIMARY KEY CLUSTERED ([KpiHistoryColumnId])
)
GO
CREATE TABLE [dbo].[KpiLPDailyDef] (
	[KpiLPDailyDefId] Int IDENTITY(1,1) NOT NULL,
	[LPName] NVarChar(200) NOT NULL,
	[Hour24] Int NOT NULL,
	[Minute] Int NOT NULL,
	[Monday] Bit NOT NULL DEFAULT (0),
	[Tuesday] Bit NOT NULL DEFAULT (0),
	[Wednesday] Bit NOT NULL DEFAULT (0),
	[Thursday] Bit NOT NULL DEFAULT (0),
	[Friday] Bit NOT NULL DEFAULT (0),
	[Saturday] Bit NOT NULL DEFAULT (0),
	[Sunday] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_KpiLPDailyDef] PRIMARY KEY CLUSTERED ([KpiLPDailyDefId])
)
GO
CREATE TABLE [dbo].[KpiLPMonthlyDef] (
	[KpiLPMonthlyDefId] Int IDENTITY(1,1) NOT NULL,
	[LPName] NVarChar(200) NOT NULL,
	[Hour24] Int NOT NULL,
	[Minute] Int NOT NULL,
	[DayOfMonth] Int NOT NULL,
	CONSTRAINT [PK_KpiLPMonthlyDef] PRIMARY KEY CLUSTERED ([KpiLPMonthlyDefId])
)
GO
CREATE TABLE [dbo].[KpiLPWeeklyDef] (
	[KpiLPWeeklyDefId] Int IDENTITY(1,1) NOT NULL,
	[LPName] NVarChar(200) NOT NULL,
	[Hour24] Int NOT NULL,
	[Minute] Int NOT NULL,
	[DayOfWeek] Int NOT NULL,
	CONSTRAINT [PK_KpiLPWeeklyDef] PRIMARY KEY CLUSTERED ([KpiLPWeeklyDefId])
)
GO
CREATE TABLE [dbo].[KpiOnEP] (
	[KpiOnEPId] Int IDENTITY(1,1) NOT NULL,
	[KpiId] Int NOT NULL,
	[IDReport] Int NOT NULL,
	[IDReportColumn] Int NOT NULL,
	[IDReportColumnDate] Int NULL,
	CONSTRAINT [PK_KpiOnEP] PRIMARY KEY CLUSTERED ([KpiOnEPId])
)
GO
CREATE TABLE [dbo].[KpiOnKpi] (
	[KpiOnKpiId] Int IDENTITY(1,1) NOT NULL,
	[KpiId] Int NOT NULL,
	[BaseKpiId] Int NOT NULL,
	[ProperAggrFreq] Int NOT NULL,
	[NextAggrTimeFrameStart] DateTime NOT NULL,
	[FamilyEPBasedKpiId] Int NULL,
	[FamilySimpleAF] Int NULL,
	CONSTRAINT [PK_KpiOnKpi] PRIMARY KEY CLUSTERED ([KpiOnKpiId])
)
GO
CREATE TABLE [dbo].[KpiResult] (
	[KpiResultId] Int IDENTITY(1,1) NOT NULL,
	[KpiId] Int NOT NULL,
	[LastKpiId] Int NULL,
	[KpiEPExecutionId] Int NULL,
	[AggrTimeFrameStart] DateTime NOT NULL,
	[ExecutionDate] DateTime NOT NULL,
	[AggrValue] Decimal(14,4) NOT NULL,
	[AggrFun] Int NOT NULL,
	[IsOpen] Bit NOT NULL DEFAULT (0),
	[UnitOfMeasure] NVarChar(100) NULL,
	[ProperPot] Int NOT NULL,
	[ProperAggrFreq] Int NOT NULL,
	[TargetValue] Decimal(14,4) NULL,
	[TargetSmoothValue] Decimal(14,4) NULL,
	[Difference] Decimal(14,4) NULL,
	[DifferenceSmooth] Decimal(14,4) NULL,
	[Change] Decimal(14,4) NULL,
	[ChangePerc] Decimal(14,4) NULL,
	[PrevKpiResultExecDate] DateTime NULL,
	[PrevKpiResultAggrValue] Decimal(14,4) NULL,
	[PrevKpiResultUnitOfMeasure] NVarChar(100) NULL,
	[PrevKpiResultId] Int NULL,
	[ColValueDesc] NVarChar(100) NULL,
	[ColDateDesc] NVarChar(100) NULL,
	[KpiName] NVarChar(200) NOT NULL,
	CONSTRAINT [PK_KpiResult] PRIMARY KEY CLUSTERED ([KpiResultId])
)
GO
CREATE TABLE [dbo].[KpiResultLowerKpiResult] (
	[KpiResultLowerKpiResultId] Int IDENTITY(1,1) NOT NULL,
	[KpiResultId] Int NOT NULL,
	[LowerKpiResultId] Int NOT NULL,
	CONSTRAINT [PK_KpiResultLowerKpiResult] PRIMARY KEY CLUSTERED ([KpiResultLowerKpiResultId])
)
GO
CREATE TABLE [dbo].[KpiResultThresholdConf] (
	[KpiResultThresholdConfId] Int IDENTITY(1,1) NOT NULL,
	[KpiResultId] Int NOT NULL,
	[T1DiffColor] Int NULL,
	[T12DiffValue] Decimal(14,4) NULL,
	[T2DiffColor] Int NULL,
	[T23DiffValue] Decimal(14,4) NULL,
	[T3DiffColor] Int NULL,
	[T34DiffValue] Decimal(14,4) NULL,
	[T4DiffColor] Int NULL,
	[T45DiffValue] Decimal(14,4) NULL,
	[T5DiffColor] Int NULL,
	[T1ChangeColor] Int NULL,
	[T12ChangeValue] Decimal(14,4) NULL,
	[T2ChangeColor] Int NULL,
	[T23ChangeValue] Decimal(14,4) NULL,
	[T3ChangeColor] Int NULL,
	[T34ChangeValue] Decimal(14,4) NULL,
	[T4ChangeColor] Int NULL,
	[T45ChangeValue] Decimal(14,4) NULL,
	[T5ChangeColor] Int NULL,
	CONSTRAINT [PK_KpiResultThresholdConf] PRIMARY KEY CLUSTERED ([KpiResultThresholdConfId])
)
GO
CREATE TABLE [dbo].[KpiThresholdConf] (
	[KpiThresholdConfId] Int IDENTITY(1,1) NOT NULL,
	[KpiId] Int NOT NULL,
	[T1DiffColor] Int NULL,
	[T12DiffValue] Decimal(14,4) NULL,
	[T2DiffColor] Int NULL,
	[T23DiffValue] Decimal(14,4) NULL,
	[T3DiffColor] Int NULL,
	[T34DiffValue] Decimal(14,4) NULL,
	[T4DiffColor] Int NULL,
	[T45DiffValue] Decimal(14,4) NULL,
	[T5DiffColor] Int NULL,
	[T1ChangeColor] Int NULL,
	[T12ChangeValue] Decimal(14,4) NULL,
	[T2ChangeColor] Int NULL,
	[T23ChangeValue] Decimal(14,4) NULL,
	[T3ChangeColor] Int NULL,
	[T34ChangeValue] Decimal(14,4) NULL,
	[T4ChangeColor] Int NULL,
	[T45ChangeValue] Decimal(14,4) NULL,
	[T5ChangeColor] Int NULL,
	CONSTRAINT [PK_KpiThresholdConf] PRIMARY KEY CLUSTERED ([KpiThresholdConfId])
)
GO
CREATE TABLE [dbo].[LP] (
	[LPName] NVarChar(200) NOT NULL,
	[Description] NVarChar(500) NULL,
	[LPTypeName] NVarChar(50) NULL,
	[AllowModify] Bit NOT NULL DEFAULT (0),
	[CreatorName] NVarChar(50) NULL,
	[DateCreated] SmallDateTime NOT NULL,
	[ModificatorName] NVarChar(50) NULL,
	[DateModified] SmallDateTime NULL,
	[DateLastRun] SmallDateTime NULL,
	[IsSystemLP] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_LP] PRIMARY KEY CLUSTERED ([LPName])
)
GO
CREATE TABLE [dbo].[LPLine] (
	[IDLPLine] Int IDENTITY(1,1) NOT NULL,
	[LPName] NVarChar(200) NOT NULL,
	[Sequence] Int NOT NULL,
	[LPLineType] TinyInt NOT NULL,
	[Name] NVarChar(50) NOT NULL,
	[OnSuccess] Int NULL,
	[OnFailure] Int NULL,
	[OnNoData] Int NULL,
	CONSTRAINT [PK_LPLine] PRIMARY KEY CLUSTERED ([IDLPLine])
)
GO
CREATE TABLE [dbo].[LPLineParamEP] (
	[IDLPLine] Int NOT NULL,
	[IDReport] Int NOT NULL,
	CONSTRAINT [PK_LPLineParamEP] PRIMARY KEY CLUSTERED ([IDLPLine])
)
GO
CREATE TABLE [dbo].[LPLineParamMacro] (
	[IDLPLine] Int NOT NULL,
	[Filename] NVarChar(250) NOT NULL,
	[MacroName] NVarChar(150) NOT NULL,
	CONSTRAINT [PK_LPLineParamMacro] PRIMARY KEY CLUSTERED ([IDLPLine])
)
GO
CREATE TABLE [dbo].[LPLineParamProcControl] (
	[IDLPLine] Int NOT NULL,
	[Command] TinyInt NOT NULL,
	[GotoStepIndex] Int NULL,
	[WaitForSeconds] Int NULL,
	[WaitUntilHour] SmallInt NULL,
	[WaitUntilMinute] SmallInt NULL,
	[WaitUntilSecond] SmallInt NULL,
	[WaitUntilDayNight] Bit NULL,
	CONSTRAINT [PK_LPLineParamProcControl] PRIMARY KEY CLUSTERED ([IDLPLine])
)
GO
CREATE TABLE [dbo].[LPLineParamSystemProc] (
	[IDLPLine] Int NOT NULL,
	[IDProcess] Int NOT NULL,
	CONSTRAINT [PK_LPLineParamSystemProc] PRIMARY KEY CLUSTERED ([IDLPLine])
)
GO
CREATE TABLE [dbo].[LPLineParamSystemProcParams] (
	[IDLPLine] Int NOT NULL,
	[Sequence] Int NOT NULL,
	[ParamValue] NText NOT NULL,
	CONSTRAINT [PK_LPLineParamSystemProcParams] PRIMARY KEY CLUSTERED ([IDLPLine], [Sequence])
)
GO
CREATE TABLE [dbo].[LPType] (
	[LPTypeName] NVarChar(50) NOT NULL,
	CONSTRAINT [PK_LPType] PRIMARY KEY CLUSTERED ([LPTypeName])
)
GO
CREATE TABLE [dbo].[LPVariable] (
	[IDLPLine] Int NOT NULL,
	[IDVarRuntime] Int NOT NULL,
	[Value] NText NOT NULL,
	[IDLPLineCopy] Int NULL,
	[IDVarRuntimeCopy] Int NULL,
	CONSTRAINT [PK_LPVariable] PRIMARY KEY CLUSTERED ([IDLPLine], [IDVarRuntime])
)
GO
CREATE TABLE [dbo].[OwnershipDashboard] (
	[DashboardName] NVarChar(200) NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	CONSTRAINT [PK_OwnershipDashboard] PRIMARY KEY CLUSTERED ([DashboardName])
)
GO
CREATE TABLE [dbo].[OwnershipDict] (
	[DictName] NVarChar(256) NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	CONSTRAINT [PK_OwnershipDict] PRIMARY KEY CLUSTERED ([DictName])
)
GO
CREATE TABLE [dbo].[OwnershipEP] (
	[EPIDReport] Int NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	CONSTRAINT [PK_OwnershipEP] PRIMARY KEY CLUSTERED ([EPIDReport])
)
GO
CREATE TABLE [dbo].[OwnershipLP] (
	[LPName] NVarChar(200) NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	CONSTRAINT [PK_OwnershipLP] PRIMARY KEY CLUSTERED ([LPName])
)
GO
CREATE TABLE [dbo].[Process] (
	[IDProcess] Int IDENTITY(1,1) NOT NULL,
	[SystemProcId] Int NULL,
	[Name] NVarChar(200) NOT NULL,
	[ProgramName] NVarChar(500) NOT NULL,
	[ClassName] NVarChar(200) NULL,
	[FuncName] NVarChar(200) NULL,
	[IsDLL] Bit NOT NULL DEFAULT (0),
	[CreatorName] NVarChar(50) NULL,
	[CreatesLink] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_Process] PRIMARY KEY CLUSTERED ([IDProcess])
)
GO
CREATE TABLE [dbo].[ProcessParam] (
	[IDProcess] Int NOT NULL,
	[Sequence] SmallInt NOT NULL,
	[Name] NVarChar(200) NOT NULL,
	[Required] Bit NOT NULL DEFAULT (0),
	[DefaultValue] NVarChar(MAX) NULL,
	[ExtFilter] NVarChar(500) NULL,
	CONSTRAINT [PK_ProcessParam] PRIMARY KEY CLUSTERED ([IDProcess], [Sequence])
)
GO
CREATE TABLE [dbo].[Report] (
	[IDReport] Int IDENTITY(1,1) NOT NULL,
	[DictName] NVarChar(256) NOT NULL,
	[CreatorName] NVarChar(50) NULL,
	[DateCreated] SmallDateTime NOT NULL,
	[ModificatorName] NVarChar(50) NULL,
	[DateModified] SmallDateTime NULL,
	[UseDistinct] Bit NOT NULL DEFAULT (0),
	[Query] NText NULL,
	[QueryForUseInUserQuery] Text NULL,
	[ReplaceNullColumns] Bit NOT NULL DEFAULT (0),
	[TrimColumns] Bit NOT NULL DEFAULT (0),
	[CriteriasCI] Bit NOT NULL DEFAULT (0),
	[TrimCriterias] Bit NOT NULL DEFAULT (0),
	[QueryForDrilldown] NText NULL,
	CONSTRAINT [PK_Report] PRIMARY KEY CLUSTERED ([IDReport])
)
GO
CREATE TABLE [dbo].[ReportColumn] (
	[IDReportColumn] Int IDENTITY(1,1) NOT NULL,
	[IDReportTable] Int NOT NULL,
	[IDDictColumn] Int NULL,
	[IDComputedField] Int NULL,
	[IDViewReportColumn] Int NULL,
	[Description] NVarChar(100) NULL,
	[GroupByOrder] Int NULL,
	[GroupFunction] TinyInt NULL,
	[SortNum] Int NULL,
	[SortDirection] Bit NULL,
	[Sequence] Int NOT NULL,
	[OutputSequence] Int NOT NULL,
	[SubtotalFunction] Int NULL,
	[Exclude] Bit NOT NULL DEFAULT (0),
	[IsSelected] Bit NOT NULL DEFAULT (0),
	[ColumnType] TinyInt NOT NULL,
	CONSTRAINT [PK_ReportColumn] PRIMARY KEY CLUSTERED ([IDReportColumn])
)
GO
CREATE TABLE [dbo].[ReportCriteria] (
	[IDReportCriteria] Int IDENTITY(1,1) NOT NULL,
	[IDReportColumn] Int NOT NULL,
	[AndOr] Bit NOT NULL DEFAULT (0),
	[BracketLevel] SmallInt NOT NULL,
	[AndOrLevel] SmallInt NOT NULL,
	[Operation] SmallInt NOT NULL,
	[IDComputedField] Int NULL,
	[IDReportColumn_list] Int NULL,
	[IDVarRuntimeMin] Int NULL,
	[IDVarRuntimeMax] Int NULL,
	[IDVarPredefinedMin] Int NULL,
	[IDVarPredefinedMax] Int NULL,
	[IDVarRuntime] Int NULL,
	[IDVarPredefined] Int NULL,
	[IDReportColumnValue] Int NULL,
	[ValueList] NVarChar(3500) NULL,
	[ValueMin] NVarChar(50) NULL,
	[ValueMax] NVarChar(50) NULL,
	[ValueSingle] NVarChar(50) NULL,
	[Sequence] Int NOT NULL,
	CONSTRAINT [PK_ReportCriteria] PRIMARY KEY CLUSTERED ([IDReportCriteria])
)
GO
CREATE TABLE [dbo].[ReportRelation] (
	[IDReportRelation] Int IDENTITY(1,1) NOT NULL,
	[IDReportTablePrimary] Int NOT NULL,
	[IDReportTableSecondary] Int NOT NULL,
	[RelationType] SmallInt NOT NULL,
	[Sequence] Int NULL,
	CONSTRAINT [PK_ReportRelation] PRIMARY KEY CLUSTERED ([IDReportRelation])
)
GO
CREATE TABLE [dbo].[ReportRelationDetails] (
	[IDReportRelation] Int NOT NULL,
	[IDReportColumnPrimary] Int NOT NULL,
	[IDReportColumnSecondary] Int NOT NULL,
	[Operator] SmallInt NOT NULL,
	CONSTRAINT [PK_ReportRelationDetails] PRIMARY KEY CLUSTERED ([IDReportRelation], [IDReportColumnPrimary], [IDReportColumnSecondary])
)
GO
CREATE TABLE [dbo].[ReportTable] (
	[IDReportTable] Int IDENTITY(1,1) NOT NULL,
	[IDReport] Int NOT NULL,
	[IDDictTable] Int NULL,
	[ViewIDReport] Int NULL,
	[Sequence] Int NOT NULL,
	CONSTRAINT [PK_ReportTable] PRIMARY KEY CLUSTERED ([IDReportTable])
)
GO
CREATE TABLE [dbo].[SMSAddress] (
	[Address] NText NOT NULL
)
GO
CREATE TABLE [dbo].[SMSViaEmailSettings] (
	[AddressFrom] NText NOT NULL,
	[AddressTo] NText NOT NULL,
	[Password] NText NULL,
	[SmtpAddress] NText NOT NULL,
	[SmtpUsername] NText NULL,
	[SmtpPassword] NText NULL,
	[Port] Int NOT NULL,
	[SSL] Bit NOT NULL DEFAULT (0),
	[AddressSuffix] nvarchar(256) NULL
)
GO
CREATE TABLE [dbo].[Schedule] (
	[IDSchedule] Int IDENTITY(1,1) NOT NULL,
	[LPName] NVarChar(200) NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	[TaskName] NText NOT NULL,
	[StartDate] DateTime NOT NULL,
	[EndDate] DateTime NULL,
	[MDayIndex] SmallInt NULL,
	[WDays] TinyInt NULL,
	[RepeatTaskEvery] Int NULL,
	[RepeatTaskEveryUnit] Int NULL,
	[RepeatForADurationOf] Int NULL,
	[RepeatForADurationOfUnit] Int NULL,
	[RepeatForever] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_Schedule] PRIMARY KEY CLUSTERED ([IDSchedule])
)
GO
CREATE TABLE [dbo].[ScheduleDefLPVar] (
	[IDScheduleDefLPVar] Int IDENTITY(1,1) NOT NULL,
	[IDSchedule] Int NOT NULL,
	[IDLPLine] Int NOT NULL,
	[IDVarRuntime] Int NOT NULL,
	[Value] NVarChar(MAX) NULL,
	[IDLPLineCopy] Int NULL,
	[IDVarRuntimeCopy] Int NULL,
	CONSTRAINT [PK_ScheduleDefLPVar] PRIMARY KEY CLUSTERED ([IDScheduleDefLPVar])
)
GO
CREATE TABLE [dbo].[ScheduleExpand] (
	[IDSchedule] Int NOT NULL,
	[LastExpandDate] DateTime NULL,
	[LastExpandedInstDate] DateTime NULL,
	CONSTRAINT [PK_ScheduleExpand] PRIMARY KEY CLUSTERED ([IDSchedule])
)
GO
CREATE TABLE [dbo].[ScheduleInst] (
	[IDScheduleInst] Int IDENTITY(1,1) NOT NULL,
	[IDSchedule] Int NOT NULL,
	[DateTime] SmallDateTime NOT NULL,
	[Enabled] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_ScheduleInst] PRIMARY KEY CLUSTERED ([IDScheduleInst])
)
GO
CREATE TABLE [dbo].[ScheduleInstLPVariable] (
	[IDScheduleInst] Int NOT NULL,
	[IDLPLine] Int NOT NULL,
	[IDVarRuntime] Int NOT NULL,
	[Value] NText NULL,
	[IDLPLineCopy] Int NULL,
	[IDVarRuntimeCopy] Int NULL,
	CONSTRAINT [PK_ScheduleInstLPVariable] PRIMARY KEY CLUSTERED ([IDScheduleInst], [IDLPLine], [IDVarRuntime])
)
GO
CREATE TABLE [dbo].[ScheduleInstResults] (
	[IDScheduleInst] Int NOT NULL,
	[Successful] Bit NOT NULL DEFAULT (0),
	[MessageHtml] NText NULL,
	[FilenamesXml] NText NULL,
	CONSTRAINT [PK_ScheduleInstResults] PRIMARY KEY CLUSTERED ([IDScheduleInst])
)
GO
CREATE TABLE [dbo].[ScorecardColumn] (
	[ScorecardColumnId] Int IDENTITY(1,1) NOT NULL,
	[ScorecardId] Int NOT NULL,
	[ColumnType] Int NOT NULL,
	[Sequence] Int NOT NULL,
	[IsHidden] Bit NOT NULL DEFAULT (0),
	[Width] Int NOT NULL,
	CONSTRAINT [PK_ScorecardColumn] PRIMARY KEY CLUSTERED ([ScorecardColumnId])
)
GO
CREATE TABLE [dbo].[ScorecardKpi] (
	[ScorecardKpiId] Int IDENTITY(1,1) NOT NULL,
	[ScorecardId] Int NOT NULL,
	[KpiId] Int NOT NULL,
	CONSTRAINT [PK_ScorecardKpi] PRIMARY KEY CLUSTERED ([ScorecardKpiId])
)
GO
CREATE TABLE [dbo].[ServerAddress] (
	[UserName] NVarChar(50) NOT NULL,
	[ServerAddress] NVarChar(250) NOT NULL
)
GO
CREATE TABLE [dbo].[Settings] (
	[LicenseKey] NVarChar(MAX) NULL,
	[ADSynchronizationMode] Int NOT NULL,
	[ADContainerPath] NVarChar(MAX) NULL,
	[LicenceAgreementUsername] NVarChar(50) NULL,
	[KpiLPDailyDefId] Int NOT NULL,
	[KpiLPWeeklyDefId] Int NOT NULL,
	[KpiLPMonthlyDefId] Int NOT NULL,
	[SettingsId] Int IDENTITY(1,1) NOT NULL,
	CONSTRAINT [PK_Settings] PRIMARY KEY CLUSTERED ([SettingsId])
)
GO
-- The one settings row (licence key, AD synchronization mode and container path), which the code reads and updates
INSERT INTO [dbo].[Settings] ([ADSynchronizationMode], [KpiLPDailyDefId], [KpiLPWeeklyDefId], [KpiLPMonthlyDefId]) VALUES (0, 0, 0, 0)
GO
CREATE TABLE [dbo].[SettingsDrilldown] (
	[SettingsDrilldownId] Int IDENTITY(1,1) NOT NULL,
	[Server] NVarChar(MAX) NOT NULL,
	[DatabaseName] NVarChar(250) NOT NULL,
	[NTAuth] Bit NOT NULL DEFAULT (0),
	[Username] NVarChar(250) NULL,
	[Password] NVarChar(250) NULL,
	CONSTRAINT [PK_SettingsDrilldown] PRIMARY KEY CLUSTERED ([SettingsDrilldownId])
)
GO
CREATE TABLE [dbo].[StartupTask] (
	[IDStartupTask] Int IDENTITY(1,1) NOT NULL,
	[TaskType] Int NOT NULL,
	[Completed] Bit NOT NULL DEFAULT (0),
	[ErrorMsg] NVarChar(MAX) NULL,
	CONSTRAINT [PK_StartupTask] PRIMARY KEY CLUSTERED ([IDStartupTask])
)
GO
CREATE TABLE [dbo].[User] (
	[UserName] NVarChar(50) NOT NULL,
	[Password] VarChar(512) NOT NULL,
	[FullName] NVarChar(50) NOT NULL,
	[Email] NVarChar(256) NULL,
	[IsAdmin] Bit NOT NULL DEFAULT (0),
	[IsDesigner] Bit NOT NULL DEFAULT (0),
	[IsNonDesigner] Bit NOT NULL DEFAULT (0),
	[IsDashDesigner] Bit NOT NULL DEFAULT (0),
	[IsDashUser] Bit NOT NULL DEFAULT (0),
	[UsergroupName] NVarChar(50) NULL,
	[LastRole] TinyInt NULL,
	[Lang] Int NULL DEFAULT (0),
	[DefWorkbook] NText NULL,
	[DefSheet] NText NULL,
	[PreviewRecCount] Int NULL,
	[UserType] Int NOT NULL,
	[RuntimeVarListLimit] Int NULL,
	[DashboardNameDef] NVarChar(200) NULL,
	[AllowModifySQL] Bit NOT NULL DEFAULT (0),
	[AllowInteractiveFileCopy] Bit NOT NULL DEFAULT (0),
	[SMSAddress] NVarChar(256) NULL,
	[CSSName] NText NULL,
	[PagesizeEPs] SmallInt NOT NULL DEFAULT (15),
	[PagesizeLPs] SmallInt NOT NULL DEFAULT (15),
	[PagesizeOutputs] SmallInt NOT NULL DEFAULT (15),
	[ShowColDictName] Bit NOT NULL DEFAULT (0),
	[ShowColRunVar] Bit NOT NULL DEFAULT (0),
	[ShowColEPType] Bit NOT NULL DEFAULT (0),
	[ShowColLPType] Bit NOT NULL DEFAULT (0),
	[ShowColSize] Bit NOT NULL DEFAULT (0),
	[ShowColType] Bit NOT NULL DEFAULT (0),
	[ShowColDateMod] Bit NOT NULL DEFAULT (0),
	[ShowColEPLastRun] Bit NOT NULL DEFAULT (0),
	[ShowColLPLastRun] Bit NOT NULL DEFAULT (0),
	[Active] Bit NOT NULL DEFAULT (0),
	[ReplaceNullColumnsDef] Bit NOT NULL DEFAULT (0),
	[TrimColumnsDef] Bit NOT NULL DEFAULT (0),
	[CriteriasCIDef] Bit NOT NULL DEFAULT (0),
	[TrimCriteriasDef] Bit NOT NULL DEFAULT (0),
	[IsDrillDesigner] Bit NOT NULL DEFAULT (0),
	[IsDrillUser] Bit NOT NULL DEFAULT (0),
	[CountAllRowsInPreview] Bit NOT NULL DEFAULT (0),
	[DisplayDemoDashboards] Bit NOT NULL DEFAULT (0),
	[DisplayDemoDrilldowns] Bit NOT NULL DEFAULT (0),
	[IsKpiDesigner] Bit NOT NULL DEFAULT (0),
	[IsKpiUser] Bit NOT NULL DEFAULT (0),
	[IsProDesigner] Bit NOT NULL DEFAULT (0),
	[IsProUser] Bit NOT NULL DEFAULT (0),
	[DisplayDemoKpis] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_User] PRIMARY KEY CLUSTERED ([UserName])
)
GO
CREATE TABLE [dbo].[UserDash] (
	[UserName] NVarChar(50) NOT NULL,
	[DashboardName] NVarChar(200) NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UserDash] PRIMARY KEY CLUSTERED ([UserName], [DashboardName])
)
GO
CREATE TABLE [dbo].[UserDefDict] (
	[UserName] NVarChar(50) NOT NULL,
	[DictName] NVarChar(256) NOT NULL,
	CONSTRAINT [PK_UserDefDict] PRIMARY KEY CLUSTERED ([UserName])
)
GO
CREATE TABLE [dbo].[UserDict] (
	[UserName] NVarChar(50) NOT NULL,
	[DictName] NVarChar(256) NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UserDict] PRIMARY KEY CLUSTERED ([UserName], [DictName])
)
GO
CREATE TABLE [dbo].[UserDrilldown] (
	[IDUserDrilldown] Int IDENTITY(1,1) NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	[IDDrilldown] Int NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UserDrilldown] PRIMARY KEY CLUSTERED ([IDUserDrilldown])
)
GO
CREATE TABLE [dbo].[UserDrilldownSet] (
	[IDUserDrilldownSet] Int IDENTITY(1,1) NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	[IDDrilldownSet] Int NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UserDrilldownSet] PRIMARY KEY CLUSTERED ([IDUserDrilldownSet])
)
GO
CREATE TABLE [dbo].[UserEP] (
	[UserName] NVarChar(50) NOT NULL,
	[EPIDReport] Int NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UserEP] PRIMARY KEY CLUSTERED ([UserName], [EPIDReport])
)
GO
CREATE TABLE [dbo].[UserKpi] (
	[IDUserKpi] Int IDENTITY(1,1) NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	[KpiId] Int NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UserKpi] PRIMARY KEY CLUSTERED ([IDUserKpi])
)
GO
CREATE TABLE [dbo].[UserLP] (
	[UserName] NVarChar(50) NOT NULL,
	[LPName] NVarChar(200) NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UserLP] PRIMARY KEY CLUSTERED ([UserName], [LPName])
)
GO
CREATE TABLE [dbo].[UserLPPreferences] (
	[UserName] NVarChar(50) NOT NULL,
	[LPName] NVarChar(200) NOT NULL,
	[copy] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_UserLPPreferences] PRIMARY KEY CLUSTERED ([UserName], [LPName])
)
GO
CREATE TABLE [dbo].[UserLastLPUsed] (
	[IDUserLastLPUsed] Int IDENTITY(1,1) NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	[LPName] NVarChar(200) NOT NULL,
	CONSTRAINT [PK_UserLastLPUsed] PRIMARY KEY CLUSTERED ([IDUserLastLPUsed])
)
GO
CREATE TABLE [dbo].[UserReportPreferences] (
	[UserName] NVarChar(50) NOT NULL,
	[IDReport] Int NOT NULL,
	[skip] Bit NOT NULL DEFAULT (0),
	[copy] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_UserReportPreferences] PRIMARY KEY CLUSTERED ([UserName], [IDReport])
)
GO
CREATE TABLE [dbo].[UserRole] (
	[RoleName] NVarChar(50) NOT NULL,
	[IsDefault] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_UserRole] PRIMARY KEY CLUSTERED ([RoleName])
)
GO
-- The roles a new user (one added from Active Directory) may get by default, by the names UserRoleClass reads
INSERT INTO [dbo].[UserRole] ([RoleName], [IsDefault]) VALUES (N'Administrator', 0), (N'Designer', 0), (N'NonDesigner', 0), (N'DashDesigner', 0), (N'DashUser', 0), (N'DrillDesigner', 0), (N'DrillUser', 0), (N'KpiDesigner', 0), (N'KpiUser', 0), (N'ProDesigner', 0), (N'ProUser', 0)
GO
CREATE TABLE [dbo].[UserScorecard] (
	[IDUserScorecard] Int IDENTITY(1,1) NOT NULL,
	[UserName] NVarChar(50) NOT NULL,
	[ScorecardId] Int NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UserScorecard] PRIMARY KEY CLUSTERED ([IDUserScorecard])
)
GO
CREATE TABLE [dbo].[Usergroup] (
	[UsergroupName] NVarChar(50) NOT NULL,
	CONSTRAINT [PK_Usergroup] PRIMARY KEY CLUSTERED ([UsergroupName])
)
GO
CREATE TABLE [dbo].[UsergroupDash] (
	[UsergroupName] NVarChar(50) NOT NULL,
	[DashboardName] NVarChar(200) NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UsergroupDash] PRIMARY KEY CLUSTERED ([UsergroupName], [DashboardName])
)
GO
CREATE TABLE [dbo].[UsergroupDict] (
	[UsergroupName] NVarChar(50) NOT NULL,
	[DictName] NVarChar(256) NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UsergroupDict] PRIMARY KEY CLUSTERED ([UsergroupName], [DictName])
)
GO
CREATE TABLE [dbo].[UsergroupDrilldown] (
	[IDUsergroupDrilldown] Int IDENTITY(1,1) NOT NULL,
	[UsergroupName] NVarChar(50) NOT NULL,
	[IDDrilldown] Int NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UsergroupDrilldown] PRIMARY KEY CLUSTERED ([IDUsergroupDrilldown])
)
GO
CREATE TABLE [dbo].[UsergroupDrilldownSet] (
	[IDUsergroupDrilldownSet] Int IDENTITY(1,1) NOT NULL,
	[UsergroupName] NVarChar(50) NOT NULL,
	[IDDrilldownSet] Int NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UsergroupDrilldownSet] PRIMARY KEY CLUSTERED ([IDUsergroupDrilldownSet])
)
GO
CREATE TABLE [dbo].[UsergroupEP] (
	[UsergroupName] NVarChar(50) NOT NULL,
	[EPIDReport] Int NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UsergroupEP] PRIMARY KEY CLUSTERED ([UsergroupName], [EPIDReport])
)
GO
CREATE TABLE [dbo].[UsergroupKpi] (
	[IDUsergroupKpi] Int IDENTITY(1,1) NOT NULL,
	[UsergroupName] NVarChar(50) NOT NULL,
	[KpiId] Int NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UsergroupKpi] PRIMARY KEY CLUSTERED ([IDUsergroupKpi])
)
GO
CREATE TABLE [dbo].[UsergroupLP] (
	[UsergroupName] NVarChar(50) NOT NULL,
	[LPName] NVarChar(200) NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UsergroupLP] PRIMARY KEY CLUSTERED ([UsergroupName], [LPName])
)
GO
CREATE TABLE [dbo].[UsergroupScorecard] (
	[IDUsergroupScorecard] Int IDENTITY(1,1) NOT NULL,
	[UsergroupName] NVarChar(50) NOT NULL,
	[ScorecardId] Int NOT NULL,
	[DateAssigned] SmallDateTime NOT NULL,
	CONSTRAINT [PK_UsergroupScorecard] PRIMARY KEY CLUSTERED ([IDUsergroupScorecard])
)
GO
CREATE TABLE [dbo].[VarPredefined] (
	[IDVarPredefined] Int IDENTITY(1,1) NOT NULL,
	[Name] NVarChar(50) NOT NULL,
	[ColumnType] TinyInt NOT NULL,
	[SystemVariable] Bit NOT NULL DEFAULT (0),
	[VarValue] NVarChar(3500) NULL,
	[Description] NText NULL,
	[CreatorName] NVarChar(50) NOT NULL,
	[DateCreated] SmallDateTime NOT NULL,
	[OwnerName] NVarChar(50) NOT NULL,
	CONSTRAINT [PK_VarPredefined] PRIMARY KEY CLUSTERED ([IDVarPredefined])
)
GO
CREATE TABLE [dbo].[VarRuntime] (
	[IDVarRuntime] Int IDENTITY(1,1) NOT NULL,
	[Name] NVarChar(50) NOT NULL,
	[ColumnType] TinyInt NOT NULL,
	[ValueList] NVarChar(3500) NULL,
	[IDDictColumn_value] Int NULL,
	[IDDictColumn_desc] Int NULL,
	[Description] NText NULL,
	[CreatorName] NVarChar(50) NOT NULL,
	[DateCreated] SmallDateTime NOT NULL,
	[OwnerName] NVarChar(50) NOT NULL,
	CONSTRAINT [PK_VarRuntime] PRIMARY KEY CLUSTERED ([IDVarRuntime])
)
GO
CREATE TABLE [dbo].[VariableSequence] (
	[IDReport] Int NOT NULL,
	[IDVarRuntime] Int NOT NULL,
	[Sequence] Int NOT NULL,
	CONSTRAINT [PK_VariableSequence] PRIMARY KEY CLUSTERED ([IDReport], [IDVarRuntime])
)
GO
CREATE TABLE [dbo].[View] (
	[IDReport] Int NOT NULL,
	[ViewName] NVarChar(200) NOT NULL,
	[AllowModify] Bit NOT NULL DEFAULT (0),
	CONSTRAINT [PK_View] PRIMARY KEY CLUSTERED ([IDReport])
)
GO
CREATE TABLE [dbo].[WebServiceAuthorization] (
	[AuthenticationKey] NVarChar(128) NOT NULL,
	[TimeOfCreation] DateTime NOT NULL,
	[Version] rowversion NOT NULL,
	CONSTRAINT [PK_WebServiceAuthorization] PRIMARY KEY CLUSTERED ([AuthenticationKey])
)
GO
CREATE TABLE [dbo].[eXPorterDBVersion] (
	[Version] VarChar(50) NOT NULL,
	[FirstVersion] VarChar(50) NULL
)
GO
CREATE TABLE [dbo].[Scorecard] (
	[ScorecardId] int IDENTITY(1,1) NOT NULL,
	[Name] nvarchar(256) NOT NULL,
	[GraphType] int NOT NULL,
	[BgColorInt] int NULL,
	[BorderColorInt] int NULL,
	[LineColorInt] int NULL,
	[TargetLineColorInt] int NULL,
	[FillColorInt] int NULL,
	[PointColorInt] int NULL,
	[MarginPx] int NOT NULL,
	[BorderPx] int NOT NULL,
	[LinePx] int NOT NULL,
	[TargetLinePx] int NOT NULL,
	[PointRadius] int NOT NULL,
	[ScaleForTarget] bit NOT NULL DEFAULT (0),
	[CreatorName] nvarchar(256) NOT NULL,
	[DateCreated] datetime NOT NULL,
	[ModificatorName] nvarchar(256) NULL,
	[DateModified] datetime NOT NULL,
	[SortColumn] nvarchar(256) NULL,
	[SortOrderAsc] bit NOT NULL DEFAULT (0),
	[ColumnFittingOn] bit NOT NULL DEFAULT (0),
	[IsDemo] bit NOT NULL DEFAULT (0),
	[AllowModify] bit NOT NULL DEFAULT (0),
	[Owner] nvarchar(256) NULL,
	CONSTRAINT [PK_Scorecard] PRIMARY KEY CLUSTERED ([ScorecardId])
)
GO
-- Health monitoring's event table (SQL web event provider), which the event and page-visit logs read
CREATE TABLE [dbo].[aspnet_WebEvent_Events] (
	[EventId] Char(32) NOT NULL,
	[EventTimeUtc] DateTime NOT NULL,
	[EventTime] DateTime NOT NULL,
	[EventType] NVarChar(256) NOT NULL,
	[EventSequence] Decimal(19,0) NOT NULL,
	[EventOccurrence] Decimal(19,0) NOT NULL,
	[EventCode] Int NOT NULL,
	[EventDetailCode] Int NOT NULL,
	[Message] NVarChar(1024) NULL,
	[ApplicationPath] NVarChar(256) NULL,
	[ApplicationVirtualPath] NVarChar(256) NULL,
	[MachineName] NVarChar(256) NOT NULL,
	[RequestUrl] NVarChar(1024) NULL,
	[ExceptionType] NVarChar(256) NULL,
	[Details] NText NULL,
	CONSTRAINT [PK_aspnet_WebEvent_Events] PRIMARY KEY CLUSTERED ([EventId])
)
GO
-- Deleting a drilldown or a drilldown set deletes its layers, value columns, set items, customisations and rights (the model's DeleteRule CASCADE).
ALTER TABLE [dbo].[DrilldownCust] ADD CONSTRAINT [FK_Drilldown_DrilldownCust] FOREIGN KEY ([IDDrilldown]) REFERENCES [dbo].[Drilldown] ([IDDrilldown]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[DrilldownLayer] ADD CONSTRAINT [FK_Drilldown_DrilldownLayer] FOREIGN KEY ([IDDrilldown]) REFERENCES [dbo].[Drilldown] ([IDDrilldown]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[DrilldownLayerCust] ADD CONSTRAINT [FK_DrilldownLayer_DrilldownLayerCust] FOREIGN KEY ([IDDrilldownLayer]) REFERENCES [dbo].[DrilldownLayer] ([IDDrilldownLayer]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[DrilldownValueColumn] ADD CONSTRAINT [FK_DrilldownLayer_DrilldownValueColumn] FOREIGN KEY ([IDDrilldownLayer]) REFERENCES [dbo].[DrilldownLayer] ([IDDrilldownLayer]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[DrilldownValueColumnCust] ADD CONSTRAINT [FK_DrilldownValueColumn_DrilldownValueColumnCust] FOREIGN KEY ([IDDrilldownValueColumn]) REFERENCES [dbo].[DrilldownValueColumn] ([IDDrilldownValueColumn]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[DrilldownSetItem] ADD CONSTRAINT [FK_Drilldown_DrilldownSetItem] FOREIGN KEY ([IDDrilldown]) REFERENCES [dbo].[Drilldown] ([IDDrilldown]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[DrilldownSetItem] ADD CONSTRAINT [FK_DrilldownSet_DrilldownSetItem] FOREIGN KEY ([IDDrilldownSet]) REFERENCES [dbo].[DrilldownSet] ([IDDrilldownSet]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[DrilldownSetItemCust] ADD CONSTRAINT [FK_DrilldownSetItem_DrilldownSetItemCust] FOREIGN KEY ([IDDrilldownSetItem]) REFERENCES [dbo].[DrilldownSetItem] ([IDDrilldownSetItem]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[DrilldownSetCust] ADD CONSTRAINT [FK_DrilldownSet_DrilldownSetCust] FOREIGN KEY ([IDDrilldownSet]) REFERENCES [dbo].[DrilldownSet] ([IDDrilldownSet]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[UserDrilldown] ADD CONSTRAINT [FK_Drilldown_UserDrilldown] FOREIGN KEY ([IDDrilldown]) REFERENCES [dbo].[Drilldown] ([IDDrilldown]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[UsergroupDrilldown] ADD CONSTRAINT [FK_Drilldown_UsergroupDrilldown] FOREIGN KEY ([IDDrilldown]) REFERENCES [dbo].[Drilldown] ([IDDrilldown]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[UserDrilldownSet] ADD CONSTRAINT [FK_DrilldownSet_UserDrilldownSet] FOREIGN KEY ([IDDrilldownSet]) REFERENCES [dbo].[DrilldownSet] ([IDDrilldownSet]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[UsergroupDrilldownSet] ADD CONSTRAINT [FK_DrilldownSet_UsergroupDrilldownSet] FOREIGN KEY ([IDDrilldownSet]) REFERENCES [dbo].[DrilldownSet] ([IDDrilldownSet]) ON DELETE CASCADE
GO
-- A dashboard's dashlets, related LPs, owner and assignments go with it when it is deleted or renamed
ALTER TABLE [dbo].[Dashlet] ADD CONSTRAINT [FK_Dashlet_Dashboard] FOREIGN KEY ([DashboardName]) REFERENCES [dbo].[Dashboard] ([DashboardName]) ON DELETE CASCADE ON UPDATE CASCADE
GO
ALTER TABLE [dbo].[DashLP] ADD CONSTRAINT [FK_DashLP_Dashboard] FOREIGN KEY ([DashboardName]) REFERENCES [dbo].[Dashboard] ([DashboardName]) ON DELETE CASCADE ON UPDATE CASCADE
GO
ALTER TABLE [dbo].[OwnershipDashboard] ADD CONSTRAINT [FK_OwnershipDashboard_Dashboard] FOREIGN KEY ([DashboardName]) REFERENCES [dbo].[Dashboard] ([DashboardName]) ON DELETE CASCADE ON UPDATE CASCADE
GO
ALTER TABLE [dbo].[UserDash] ADD CONSTRAINT [FK_UserDash_Dashboard] FOREIGN KEY ([DashboardName]) REFERENCES [dbo].[Dashboard] ([DashboardName]) ON DELETE CASCADE ON UPDATE CASCADE
GO
ALTER TABLE [dbo].[UsergroupDash] ADD CONSTRAINT [FK_UsergroupDash_Dashboard] FOREIGN KEY ([DashboardName]) REFERENCES [dbo].[Dashboard] ([DashboardName]) ON DELETE CASCADE ON UPDATE CASCADE
GO
-- Deleting a KPI deletes its links to EPs and KPIs, thresholds, results (with their thresholds and lower results), scorecard places and rights; deleting a scorecard deletes its columns, KPI places and rights (the model's DeleteRule CASCADE).
ALTER TABLE [dbo].[KpiOnEP] ADD CONSTRAINT [FK_Kpi_KpiOnEP] FOREIGN KEY ([KpiId]) REFERENCES [dbo].[Kpi] ([KpiId]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[KpiOnKpi] ADD CONSTRAINT [FK_Kpi_KpiOnKpi] FOREIGN KEY ([KpiId]) REFERENCES [dbo].[Kpi] ([KpiId]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[KpiThresholdConf] ADD CONSTRAINT [FK_Kpi_KpiThresholdConf] FOREIGN KEY ([KpiId]) REFERENCES [dbo].[Kpi] ([KpiId]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[KpiResult] ADD CONSTRAINT [FK_Kpi_KpiResult] FOREIGN KEY ([KpiId]) REFERENCES [dbo].[Kpi] ([KpiId]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[ScorecardKpi] ADD CONSTRAINT [FK_Kpi_ScorecardKpi] FOREIGN KEY ([KpiId]) REFERENCES [dbo].[Kpi] ([KpiId]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[UserKpi] ADD CONSTRAINT [FK_Kpi_UserKpi] FOREIGN KEY ([KpiId]) REFERENCES [dbo].[Kpi] ([KpiId]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[UsergroupKpi] ADD CONSTRAINT [FK_Kpi_UsergroupKpi] FOREIGN KEY ([KpiId]) REFERENCES [dbo].[Kpi] ([KpiId]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[KpiResultThresholdConf] ADD CONSTRAINT [FK_KpiResult_KpiResultThresholdConf] FOREIGN KEY ([KpiResultId]) REFERENCES [dbo].[KpiResult] ([KpiResultId]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[KpiResultLowerKpiResult] ADD CONSTRAINT [FK_KpiResult_KpiResultLowerKpiResult] FOREIGN KEY ([KpiResultId]) REFERENCES [dbo].[KpiResult] ([KpiResultId]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[ScorecardColumn] ADD CONSTRAINT [FK_Scorecard_ScorecardColumn] FOREIGN KEY ([ScorecardId]) REFERENCES [dbo].[Scorecard] ([ScorecardId]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[ScorecardKpi] ADD CONSTRAINT [FK_Scorecard_ScorecardKpi] FOREIGN KEY ([ScorecardId]) REFERENCES [dbo].[Scorecard] ([ScorecardId]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[UserScorecard] ADD CONSTRAINT [FK_Scorecard_UserScorecard] FOREIGN KEY ([ScorecardId]) REFERENCES [dbo].[Scorecard] ([ScorecardId]) ON DELETE CASCADE
GO
ALTER TABLE [dbo].[UsergroupScorecard] ADD CONSTRAINT [FK_Scorecard_UsergroupScorecard] FOREIGN KEY ([ScorecardId]) REFERENCES [dbo].[Scorecard] ([ScorecardId]) ON DELETE CASCADE
GO
-- An owner of a dictionary, EP, LP or dashboard cannot be deleted (UserManager.DeleteUser then deactivates it); renaming a user renames its ownerships
ALTER TABLE [dbo].[OwnershipDict] ADD CONSTRAINT [FK_OwnershipDict_User] FOREIGN KEY ([UserName]) REFERENCES [dbo].[User] ([UserName]) ON UPDATE CASCADE
GO
ALTER TABLE [dbo].[OwnershipEP] ADD CONSTRAINT [FK_OwnershipEP_User] FOREIGN KEY ([UserName]) REFERENCES [dbo].[User] ([UserName]) ON UPDATE CASCADE
GO
ALTER TABLE [dbo].[OwnershipLP] ADD CONSTRAINT [FK_OwnershipLP_User] FOREIGN KEY ([UserName]) REFERENCES [dbo].[User] ([UserName]) ON UPDATE CASCADE
GO
ALTER TABLE [dbo].[OwnershipDashboard] ADD CONSTRAINT [FK_OwnershipDashboard_User] FOREIGN KEY ([UserName]) REFERENCES [dbo].[User] ([UserName]) ON UPDATE CASCADE
GO
-- The administrator account the install creates (password 'sysadmin', CryptUtil-encrypted as the login compares it)
INSERT INTO [dbo].[User] ([UserName], [Password], [FullName], [IsAdmin], [UserType], [PagesizeEPs], [PagesizeLPs], [PagesizeOutputs], [Active], [Lang]) VALUES (N'SysAdmin', 'ro9TrclMviv7Y2/ML1X+NA==', N'System Administrator', 1, 2, 15, 15, 15, 1, 0)
GO
-- The system processes LP steps run, one per SystemProcId (ELPLineProcessType); those run as custom steps get their parameters
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (1, N'Open text file', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (2, N'Open Excel file', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (3, N'Rename file', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (4, N'Copy file with a timestamp', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (5, N'Move file with a timestamp', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (6, N'Copy file', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (7, N'Move file', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (8, N'Send email', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (9, N'Zip file', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (10, N'XSL transformation', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (11, N'Send SMS', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (12, N'Convert Excel file', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (13, N'Open HTML file', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (14, N'Convert Excel file to PDF', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (15, N'Print Excel file', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (16, N'Upload file to FTP', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (17, N'Download file from FTP', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (18, N'Create CSV file from Excel', N'', 0, 0)
INSERT INTO [dbo].[Process] ([SystemProcId], [Name], [ProgramName], [IsDLL], [CreatesLink]) VALUES (19, N'SAP import', N'', 0, 0)
INSERT INTO [dbo].[ProcessParam] ([IDProcess], [Sequence], [Name], [Required], [ExtFilter]) SELECT [IDProcess], 0, N'Text file', 1, N'*.txt' FROM [dbo].[Process] WHERE [SystemProcId] = 1
INSERT INTO [dbo].[ProcessParam] ([IDProcess], [Sequence], [Name], [Required], [ExtFilter]) SELECT [IDProcess], 0, N'File', 1, N'*.*' FROM [dbo].[Process] WHERE [SystemProcId] = 3
INSERT INTO [dbo].[ProcessParam] ([IDProcess], [Sequence], [Name], [Required], [ExtFilter]) SELECT [IDProcess], 0, N'File', 1, N'*.*' FROM [dbo].[Process] WHERE [SystemProcId] = 9
INSERT INTO [dbo].[ProcessParam] ([IDProcess], [Sequence], [Name], [Required], [ExtFilter]) SELECT [IDProcess], 0, N'XML file', 1, N'*.xml' FROM [dbo].[Process] WHERE [SystemProcId] = 10
INSERT INTO [dbo].[ProcessParam] ([IDProcess], [Sequence], [Name], [Required], [ExtFilter]) SELECT [IDProcess], 1, N'XSL file', 1, N'*.xsl' FROM [dbo].[Process] WHERE [SystemProcId] = 10
INSERT INTO [dbo].[ProcessParam] ([IDProcess], [Sequence], [Name], [Required], [ExtFilter]) SELECT [IDProcess], 0, N'HTML file', 1, N'*.htm*' FROM [dbo].[Process] WHERE [SystemProcId] = 13
INSERT INTO [dbo].[ProcessParam] ([IDProcess], [Sequence], [Name], [Required], [ExtFilter]) SELECT [IDProcess], 0, N'File', 1, N'*.*' FROM [dbo].[Process] WHERE [SystemProcId] = 19
INSERT INTO [dbo].[ProcessParam] ([IDProcess], [Sequence], [Name], [Required]) SELECT [IDProcess], 1, N'DTW program', 1 FROM [dbo].[Process] WHERE [SystemProcId] = 19
INSERT INTO [dbo].[ProcessParam] ([IDProcess], [Sequence], [Name], [Required], [DefaultValue]) SELECT [IDProcess], 2, N'Timeout (minutes)', 0, N'10' FROM [dbo].[Process] WHERE [SystemProcId] = 19
GO
-- An LP's ownership, the users' and groups' access to it, their preferences and last use follow the LP (LINQ models: LP_* associations, DeleteRule CASCADE): LPManager.DeleteLP and UpdateLP's rename rely on it
ALTER TABLE [dbo].[OwnershipLP] ADD CONSTRAINT [FK_OwnershipLP_LP] FOREIGN KEY ([LPName]) REFERENCES [dbo].[LP] ([LPName]) ON DELETE CASCADE ON UPDATE CASCADE
ALTER TABLE [dbo].[UserLP] ADD CONSTRAINT [FK_UserLP_LP] FOREIGN KEY ([LPName]) REFERENCES [dbo].[LP] ([LPName]) ON DELETE CASCADE ON UPDATE CASCADE
ALTER TABLE [dbo].[UsergroupLP] ADD CONSTRAINT [FK_UsergroupLP_LP] FOREIGN KEY ([LPName]) REFERENCES [dbo].[LP] ([LPName]) ON DELETE CASCADE ON UPDATE CASCADE
ALTER TABLE [dbo].[UserLPPreferences] ADD CONSTRAINT [FK_UserLPPreferences_LP] FOREIGN KEY ([LPName]) REFERENCES [dbo].[LP] ([LPName]) ON DELETE CASCADE ON UPDATE CASCADE
ALTER TABLE [dbo].[UserLastLPUsed] ADD CONSTRAINT [FK_UserLastLPUsed_LP] FOREIGN KEY ([LPName]) REFERENCES [dbo].[LP] ([LPName]) ON DELETE CASCADE ON UPDATE CASCADE
GO
-- A user process keeps its parameters and goes with them (ds1: FK_ProcessParam_Process); one that LP steps run cannot be deleted (ds1: FK_LPLineParamSystemProc_Process), so CManagerProcesses.DeleteProcess fails and the process page lists those LPs
ALTER TABLE [dbo].[ProcessParam] ADD CONSTRAINT [FK_ProcessParam_Process] FOREIGN KEY ([IDProcess]) REFERENCES [dbo].[Process] ([IDProcess]) ON DELETE CASCADE
ALTER TABLE [dbo].[LPLineParamSystemProc] ADD CONSTRAINT [FK_LPLineParamSystemProc_Process] FOREIGN KEY ([IDProcess]) REFERENCES [dbo].[Process] ([IDProcess])
GO
-- The key the iBuilder web services (DashletService) check callers against, one per repository
INSERT INTO [dbo].[WebServiceAuthorization] ([AuthenticationKey], [TimeOfCreation]) VALUES (CONVERT(NVarChar(128), NEWID()), GETDATE())
GO
-- The system variables that CVariablePredefined works out when read ($TODAY, $YESTERDAY, $CURRENTUSER, $BLANK, $NULL); names in lower case, as its Value getter matches them, and no owner
INSERT INTO [dbo].[VarPredefined] ([Name], [ColumnType], [SystemVariable], [VarValue], [Description], [CreatorName], [DateCreated], [OwnerName]) VALUES (N'today', 1, 1, NULL, NULL, N'SysAdmin', GETDATE(), N''), (N'yesterday', 1, 1, NULL, NULL, N'SysAdmin', GETDATE(), N''), (N'currentuser', 2, 1, NULL, NULL, N'SysAdmin', GETDATE(), N''), (N'blank', 2, 1, NULL, NULL, N'SysAdmin', GETDATE(), N''), (N'null', 2, 1, NULL, NULL, N'SysAdmin', GETDATE(), N'')
GO
-- The default KPI LPs (system LPs that run the EPs KPIs are based on, daily, weekly and monthly), which the settings row names
INSERT INTO [dbo].[LP] ([LPName], [Description], [AllowModify], [CreatorName], [DateCreated], [IsSystemLP]) VALUES (N'sys_lp_daily', N'System LP run once a day', 0, N'SysAdmin', GETDATE(), 1)
INSERT INTO [dbo].[LP] ([LPName], [Description], [AllowModify], [CreatorName], [DateCreated], [IsSystemLP]) VALUES (N'sys_lp_weekly', N'System LP run once a week', 0, N'SysAdmin', GETDATE(), 1)
INSERT INTO [dbo].[LP] ([LPName], [Description], [AllowModify], [CreatorName], [DateCreated], [IsSystemLP]) VALUES (N'sys_lp_monthly', N'System LP run once a month', 0, N'SysAdmin', GETDATE(), 1)
INSERT INTO [dbo].[OwnershipLP] ([LPName], [UserName]) VALUES (N'sys_lp_daily', N'SysAdmin')
INSERT INTO [dbo].[OwnershipLP] ([LPName], [UserName]) VALUES (N'sys_lp_weekly', N'SysAdmin')
INSERT INTO [dbo].[OwnershipLP] ([LPName], [UserName]) VALUES (N'sys_lp_monthly', N'SysAdmin')
INSERT INTO [dbo].[KpiLPDailyDef] ([LPName], [Hour24], [Minute], [Monday], [Tuesday], [Wednesday], [Thursday], [Friday], [Saturday], [Sunday]) VALUES (N'sys_lp_daily', 23, 0, 1, 1, 1, 1, 1, 0, 0)
INSERT INTO [dbo].[KpiLPWeeklyDef] ([LPName], [Hour24], [Minute], [DayOfWeek]) VALUES (N'sys_lp_weekly', 23, 30, 6)
INSERT INTO [dbo].[KpiLPMonthlyDef] ([LPName], [Hour24], [Minute], [DayOfMonth]) VALUES (N'sys_lp_monthly', 23, 45, 1)
UPDATE [dbo].[Settings] SET [KpiLPDailyDefId] = (SELECT MIN([KpiLPDailyDefId]) FROM [dbo].[KpiLPDailyDef]), [KpiLPWeeklyDefId] = (SELECT MIN([KpiLPWeeklyDefId]) FROM [dbo].[KpiLPWeeklyDef]), [KpiLPMonthlyDefId] = (SELECT MIN([KpiLPMonthlyDefId]) FROM [dbo].[KpiLPMonthlyDef])
GO
-- The start-up task that registers the KPI LPs' schedules (StartupTaskManager: EStartupTask.CreateSysLPsSchedule) when the application first starts, while the KPI LPs are empty
INSERT INTO [dbo].[StartupTask] ([TaskType], [Completed]) VALUES (3, 0)
GO
