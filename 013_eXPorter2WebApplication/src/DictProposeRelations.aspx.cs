/*
 * Asks the current database driver to suggest relationships among the tables checked in the table
 * selection, then lets the user add chosen suggestions to the dictionary's temporary relation
 * list. On the first load, MyDataBind gets the proposals with the DSN and session credentials. It
 * marks each one as already existing when the same tables and columns are already related in
 * either direction. It marks it usable when both columns are selected exactly once. The list is
 * then kept in the session. On save, the grid's check state filters that session list, and already
 * existing proposals are skipped. Each remaining proposal finds or creates the relation for its
 * table pair and gets one new column detail. Saving then returns to the relation page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Diagnostics;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2DataAccess;
using eXPorter2Worker;
using eXPorter2DataSources;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataSets;
using eXPorter2DataSets.dsViewDictTableAdapters;
using Microsoft.Win32.TaskScheduler;

namespace eXPorter2WebApplication
{
    public class DictProposeRelations : eXPorter2Page<DictProposeRelationsParams>
    {
        #region Controls

        protected Label lblTitle;
        protected DictProposeRelationsGrid DictProposeRelationsGrid1;
        protected Panel pnlError;
        protected Label lblError;
        protected HtmlGenericControl pnlNotes;
        protected Label lblNote;
        protected Label lblNoteDisDesel;
        protected Label lblNoteDisSel;
        protected Label lblNoteEnab;
        protected Button btnBack;
        protected Button btnSave;

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // The page needs its parameters, the table list that SelectTablesCtrl keeps, and a
            // driver that supports proposals. If any of these is missing, it sends the user back
            // to the dictionary table page.
            if (this.Parameters == null || SelectTablesCtrl.dtTablesViews == null ||
                !Current.anyDB.supportsProposeRelations)
            {
                HistoryManager.Redirect(DictionaryTable.GetRedirectAddress(), true);
            }

            this.SetTitle("Suggest relationships");

            // Proposals are generated only on the first request; on postbacks, the session copy in
            // LastDictRelationProposals is used instead.
            if (!IsPostBack)
            {
                this.MyDataBind();
            }
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// A new dictionary carries no cmd or dictName. For any other command, cmd becomes "update"
        /// for ECmd.Update and "based" for every other value.
        /// </summary>
        public static String GetRedirectAddress(DictTableRelationParams dictTableRelationParams)
        {
            if (dictTableRelationParams.cmd == ECmd.New)
            {
                return Utils.BuildUrl("~/admin/DictProposeRelations.aspx?dsnName={0}&dsnDriver={1}&driverName={2}",
                    dictTableRelationParams.dsnName, dictTableRelationParams.dsnDriver,
                    dictTableRelationParams.driverName);
            }
            else
            {
                String cmdStr = dictTableRelationParams.cmd == ECmd.Update ? "update" : "based";
                return Utils.BuildUrl(
                    "~/admin/DictProposeRelations.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}",
                    cmdStr, dictTableRelationParams.dictName,
                    dictTableRelationParams.dsnName, dictTableRelationParams.dsnDriver,
                    dictTableRelationParams.driverName);
            }
        }

        #endregion

        #region Variables and Properties

        /// <summary>
        /// Shares the table list that the table-selection step keeps, so the checked rows there
        /// decide which tables are proposed.
        /// </summary>
        private dsViewDict.SysTablesViewsDataTable dtTablesViews
        {
            get { return SelectTablesCtrl.dtTablesViews; }
        }

        /// <summary>
        /// Column lists are looked up by schema and table name under the current command,
        /// dictionary and DSN.
        /// </summary>
        private dsViewDict.SysColumnsDataTable GetColumns(String ownerName, String tableName)
        {
            return SelectColumnsCtrl.GetDataTable(this.Parameters.cmd, this.Parameters.dictName,
                this.Parameters.dsnName, ownerName, tableName);
        }

        /// <summary>
        /// Shows an error and locks the page when generation throws or returns nothing. Otherwise
        /// it marks each proposal and stores the list for the save postback.
        /// </summary>
        private void MyDataBind()
        {
            if (this.dtTablesViews != null)
            {
                String error = null;
                List<DictRelationProposal> dictRelationProposals = null;

                try
                {
                    dictRelationProposals = this.GenProposedRelations();
                    if (dictRelationProposals == null || dictRelationProposals.Count == 0)
                    {
                        error = "No relations to suggest.";
                    }
                }
                catch (Exception ex)
                {
                    error = MyError.Print(ex);
                }

                if (error != null)
                {
                    this.ShowError(error);
                    // On error, the grid is hidden and Save is disabled, and
                    // LastDictRelationProposals is not overwritten.
                    this.DictProposeRelationsGrid1.Visible = false;
                    this.btnSave.Enabled = false;
                }
                else
                {
                    // Both marking passes must run before the list is stored, because
                    // btnSave_Click relies on alreadyExists and existingTableRelIsInverted from
                    // the session copy.
                    this.MarkExistingRelations(dictRelationProposals);
                    this.MarkUnusableRelations(dictRelationProposals);
                    LastDictRelationProposals = dictRelationProposals;
                }

                // This also runs after an error; with a null list, both flags stay false and the
                // notes panel is hidden.
                this.ShowHideNotes(dictRelationProposals);
            }
            else
            {
                HistoryManager.Redirect(DictionaryTable.GetRedirectAddress());
            }
        }

        /// <summary>
        /// The whole notes panel is hidden unless at least one proposal already exists or is
        /// unusable. Otherwise each note is shown only for the case that occurs.
        /// </summary>
        private void ShowHideNotes(List<DictRelationProposal> dictRelationProposals)
        {
            bool buzAlreadyExistsRelations = false;
            bool buzUnusableRelations = false;

            if (dictRelationProposals != null)
            {
                buzAlreadyExistsRelations = dictRelationProposals.Where(p => p.alreadyExists).Count() > 0;
                buzUnusableRelations = dictRelationProposals.Where(p => !p.canUseRelation).Count() > 0;
            }

            if (!buzAlreadyExistsRelations && !buzUnusableRelations)
            {
                this.pnlNotes.Visible = false;
                return;
            }

            this.lblNoteDisDesel.Visible = buzUnusableRelations;
            this.lblNoteDisSel.Visible = buzAlreadyExistsRelations;
        }

        /// <summary>
        /// With no parameters, a null command and dictionary name are passed on to
        /// DictTableRelationCtrl.
        /// </summary>
        private List<CRelation> GetDictRelationsTemp()
        {
            ECmd? cmd = null;
            String dictName = null;

            if (this.Parameters != null)
            {
                cmd = this.Parameters.cmd;
                dictName = this.Parameters.dictName;
            }

            List<CRelation> x = DictTableRelationCtrl.GetDictRelationsTemp(cmd, dictName);
            return x;
        }

        /// <summary>
        /// Only proposals whose table pair matches an existing temporary relation are changed; the
        /// others keep their flag values.
        /// </summary>
        private void MarkExistingRelations(List<DictRelationProposal> dictRelationProposals)
        {
            if (dictRelationProposals != null && dictRelationProposals.Count > 0)
            {
                List<CRelation> dictRelations = this.GetDictRelationsTemp();
                if (dictRelations != null && dictRelations.Count > 0)
                {
                    foreach (var p in dictRelationProposals)
                    {
                        // Schemas are turned into "" to match the way
                        // GetDictRelationBySchemaAndTable treats the stored relation schemas.
                        String proPrimarySchema = p.primarySchemaName ?? "";
                        String proPrimaryTableName = p.primaryTableName;
                        String proPrimaryColumnName = p.primaryColumnName;

                        String proSecondarySchema = p.secondarySchemaName ?? "";
                        String proSecondaryTableName = p.secondaryTableName;
                        String proSecondaryColumnName = p.secondaryColumnName;

                        bool relIsInverted;
                        CRelation dictRelation = GetDictRelationBySchemaAndTable(dictRelations,
                            proPrimarySchema, proPrimaryTableName, proSecondarySchema, proSecondaryTableName,
                            out relIsInverted);

                        if (dictRelation != null)
                        {
                            bool theRelationExistsWithSameColumns = false;

                            foreach (var relDet in dictRelation.RelationDetails)
                            {
                                String existingPrimColumn = relDet.PrimaryColumnName;
                                String existingSecColumn = relDet.SecondaryColumnName;


                                // For an inverted match, the columns are compared crosswise. Take
                                // the proposal Customers.Id to Orders.CustomerId and a stored
                                // relation Orders to Customers with detail CustomerId/Id. Here
                                // "Id" equals the stored secondary column and "CustomerId" the
                                // stored primary, so the proposal already exists.
                                if (relIsInverted)
                                {
                                    if (proPrimaryColumnName == existingSecColumn &&
                                        proSecondaryColumnName == existingPrimColumn)
                                    {
                                        theRelationExistsWithSameColumns = true;
                                        break;
                                    }
                                }
                                else //relationship is not inverted
                                {
                                    if (proPrimaryColumnName == existingPrimColumn &&
                                        proSecondaryColumnName == existingSecColumn)
                                    {
                                        theRelationExistsWithSameColumns = true;
                                        break;
                                    }
                                }
                            }

                            p.alreadyExists = theRelationExistsWithSameColumns;
                            // The inverted flag follows the existing relation, so new details are
                            // added in that relation's direction.
                            p.existingTableRelIsInverted = relIsInverted;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks a proposal usable only when each of its two columns matches exactly one row that
        /// is both named so and selected in its table's column list.
        /// </summary>
        private void MarkUnusableRelations(List<DictRelationProposal> dictRelationProposals)
        {
            if (dictRelationProposals != null && dictRelationProposals.Count > 0)
            {
                foreach (var p in dictRelationProposals)
                {
                    dsViewDict.SysColumnsDataTable primaryCols = this.GetColumns(p.primarySchemaName,
                        p.primaryTableName);
                    dsViewDict.SysColumnsDataTable secondaryCols = this.GetColumns(p.secondarySchemaName,
                        p.secondaryTableName);

                    // DataTable.Select filter of the form name='col' AND selected=1. The column
                    // value is quote-escaped so names containing apostrophes still form a valid
                    // filter expression.
                    dsViewDict.SysColumnsRow[] primaryRows =
                        (dsViewDict.SysColumnsRow[]) primaryCols.Select(
                            String.Format("{0}='{1}' AND {2}=1", primaryCols.nameColumn.ColumnName,
                                Common.EscapeValueForSqlQuotes(p.primaryColumnName),
                                primaryCols.selectedColumn.ColumnName));

                    dsViewDict.SysColumnsRow[] secondaryRows =
                        (dsViewDict.SysColumnsRow[]) secondaryCols.Select(
                            String.Format("{0}='{1}' AND {2}=1", secondaryCols.nameColumn.ColumnName,
                                Common.EscapeValueForSqlQuotes(p.secondaryColumnName),
                                secondaryCols.selectedColumn.ColumnName));

                    bool canUseRelation = primaryRows.Length == 1 && secondaryRows.Length == 1;

                    p.canUseRelation = canUseRelation;
                }
            }
        }

        /// <summary>
        /// Returns the first relation linking the two tables in either direction, or null with
        /// relIsInverted false. Callers must pass schemas already turned into "", as the stored
        /// ones are here. When both tables are the same, both tests hold and the match is reported
        /// as inverted. String comparison is exact and case-sensitive.
        /// </summary>
        private CRelation GetDictRelationBySchemaAndTable(List<CRelation> curRelations, String proPrimarySchema,
            String proPrimaryTableName, String proSecondarySchema, String proSecondaryTableName, out bool relIsInverted)
        {
            relIsInverted = false;

            foreach (var curRelation in curRelations)
            {
                String curPrimarySchema = curRelation.PrimaryTableSchema ?? "";
                String curPrimaryTableName = curRelation.PrimaryTableName;

                String curSecondarySchema = curRelation.SecondaryTableSchema ?? "";
                String curSecondaryTableName = curRelation.SecondaryTableName;

                bool regularEquals = proPrimarySchema == curPrimarySchema && proPrimaryTableName == curPrimaryTableName
                                     && proSecondarySchema == curSecondarySchema &&
                                     proSecondaryTableName == curSecondaryTableName;

                bool isInverted = proPrimarySchema == curSecondarySchema && proPrimaryTableName == curSecondaryTableName
                                  && proSecondarySchema == curPrimarySchema && proSecondaryTableName == curPrimaryTableName;

                if (regularEquals || isInverted)
                {
                    relIsInverted = isInverted;
                    return curRelation;
                }
            }

            return null;
        }

        /// <summary>
        /// Collects the owner and name of every row with ARTchecked = 1 and passes them, with the
        /// DSN and the current credentials, to the driver's ProposeRelations.
        /// </summary>
        private List<DictRelationProposal> GenProposedRelations()
        {
            dsViewDict.SysTablesViewsRow[] rows =
                (dsViewDict.SysTablesViewsRow[]) this.dtTablesViews.Select(
                    String.Format("{0}=1", this.dtTablesViews.ARTcheckedColumn.ColumnName));

            List<DictTableSchemaAndName> proposeTables = new List<DictTableSchemaAndName>();

            foreach (var r in rows)
            {
                String schema = r.owner;
                String name = r.name;

                DictTableSchemaAndName proposeTable = new DictTableSchemaAndName(schema, name);
                proposeTables.Add(proposeTable);
            }

            ODBCItem odbcDSN = CDBManager.GetDSNByName(this.Parameters.dsnName, Current.anyDB);
            String userName = Current.credentials.username;
            String password = Current.credentials.password;

            List<DictRelationProposal> retVal = Current.anyDB.ProposeRelations(
                odbcDSN, userName, password, proposeTables);
            return retVal;
        }

        public override string GetMenuTitle()
        {
            return "Relationships";
        }

        #endregion

        #region Other Pages Communication

        /// <summary>
        /// Keeps the proposal list in the session between the first load and the save postback. It
        /// returns null when the session holds no list of this type.
        /// </summary>
        public static List<DictRelationProposal> LastDictRelationProposals
        {
            get
            {
                var session = HttpContext.Current.Session;
                return session[SKeys.LastDictProposedRelations] as List<DictRelationProposal>;
            }
            set
            {
                var session = HttpContext.Current.Session;
                session[SKeys.LastDictProposedRelations] = value;
            }
        }

        #endregion

        #region Events Handling

        protected void btnBack_Click(object sender, EventArgs e)
        {
            this.GoBack();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                bool? onlyChecked;
                Dictionary<int, bool> checkStatuses;
                // The grid reports its filter state and per-item checks. Search uses them to
                // narrow the stored list to the proposals the user chose.
                this.DictProposeRelationsGrid1.FetchData(out onlyChecked, out checkStatuses);

                List<DictRelationProposal> curDictRelationProposals = LastDictRelationProposals;

                curDictRelationProposals = DictRelationProposal.Search(curDictRelationProposals,
                    null, null, null, null, null, null,
                    true, onlyChecked, checkStatuses);

                List<DictRelationProposal> validDictRelationProposal = new List<DictRelationProposal>();

                foreach (var p in curDictRelationProposals)
                {
                    // Relations that already exist with the same columns are skipped, so saving
                    // does not add duplicate details.
                    if (!p.alreadyExists)
                    {
                        validDictRelationProposal.Add(p);
                    }
                }

                foreach (var p in validDictRelationProposal)
                {
                    CRelation dictRelation = this.CreateOrFetchDictRelation(p);
                    // The direction recorded by MarkExistingRelations decides how the new detail's
                    // columns are ordered.
                    this.AddRelationDetails(dictRelation, p, p.existingTableRelIsInverted);
                }

                this.GoBack();
            }
            catch (Exception ex)
            {
                // Errors, including the lookup failures thrown by CreateDictRelation, are shown
                // with their stack trace in the error panel, and the page stays open.
                this.ShowError(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Reuses the temporary relation for the proposal's table pair when one exists. Otherwise
        /// it builds a new one and adds it to the list that GetDictRelationsTemp returned.
        /// </summary>
        private CRelation CreateOrFetchDictRelation(DictRelationProposal newRelation)
        {
            CRelation dictRelation = null;
            List<CRelation> dictRelations = this.GetDictRelationsTemp();

            if (dictRelations != null && dictRelations.Count > 0)
            {
                bool relIsInverted;
                // Schemas are null-coalesced to "" so that a null schema matches a stored "".
                dictRelation = this.GetDictRelationBySchemaAndTable(dictRelations, newRelation.primarySchemaName ?? "",
                    newRelation.primaryTableName, newRelation.secondarySchemaName ?? "", newRelation.secondaryTableName,
                    out relIsInverted);
            }

            if (dictRelation == null)
            {
                dictRelation = this.CreateDictRelation(newRelation);
                dictRelations.Add(dictRelation);
            }

            return dictRelation;
        }

        /// <summary>
        /// Looks up both tables by owner and name in the shared table list. It requires exactly one
        /// row for each and throws with the found count otherwise. It then builds a OneToMany
        /// relation labelled with the tables' ARTdescription values.
        /// </summary>
        private CRelation CreateDictRelation(DictRelationProposal newRelation)
        {
            dsViewDict.SysTablesViewsRow[] primary =
                (dsViewDict.SysTablesViewsRow[]) this.dtTablesViews.Select(
                    String.Format("{0}='{1}' AND {2}='{3}'",
                        this.dtTablesViews.ownerColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(newRelation.primarySchemaName),
                        this.dtTablesViews.nameColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(newRelation.primaryTableName)
                    ));

            dsViewDict.SysTablesViewsRow[] secondary =
                (dsViewDict.SysTablesViewsRow[]) this.dtTablesViews.Select(
                    String.Format("{0}='{1}' AND {2}='{3}'",
                        this.dtTablesViews.ownerColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(newRelation.secondarySchemaName),
                        this.dtTablesViews.nameColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(newRelation.secondaryTableName)
                    ));


            if (primary.Length != 1)
            {
                throw new Exception(string.Format("Error searching for primary relation table: {0} results found.",
                    primary.Length));
            }

            if (secondary.Length != 1)
            {
                throw new Exception(string.Format("Error searching for secondary relation table: {0} results found.",
                    secondary.Length));
            }

            string primaryTableDesc = primary[0].ARTdescription;
            string secondaryTableDesc = secondary[0].ARTdescription;

            CRelation newDictRelation = new CRelation(ERelationType.OneToMany,
                newRelation.primarySchemaName,
                newRelation.primaryTableName, primaryTableDesc,
                newRelation.secondarySchemaName,
                newRelation.secondaryTableName, secondaryTableDesc,
                Current.anyDB.supportsDictSchema);

            return newDictRelation;
        }

        /// <summary>
        /// Adds one equality detail to the relation. Column lists are fetched by the relation's
        /// table descriptions, and columns are matched by name, taking the first match. If either
        /// column is not found, nothing is added and no error is raised.
        /// </summary>
        private void AddRelationDetails(CRelation dictRelation, DictRelationProposal newRelation, bool isInverted)
        {
            string primaryTableName = dictRelation.PrimaryTableDesc;
            string seconaryTableName = dictRelation.SecondaryTableDesc;

            EOperator op = EOperator.Equal;

            dsViewDict.SysColumnsDataTable primarySysColumns =
                SelectColumnsCtrl.GetDataTable(this.Parameters.cmd, this.Parameters.dictName, this.Parameters.dsnName,
                    primaryTableName);
            dsViewDict.SysColumnsDataTable seconarySysColumns =
                SelectColumnsCtrl.GetDataTable(this.Parameters.cmd, this.Parameters.dictName, this.Parameters.dsnName,
                    seconaryTableName);

            string primaryColumnExpr =
                String.Format("{0}='{1}'", primarySysColumns.nameColumn.ColumnName,
                    Common.EscapeValueForSqlQuotes(newRelation.primaryColumnName));
            string seconaryColumnExpr =
                String.Format("{0}='{1}'", seconarySysColumns.nameColumn.ColumnName,
                    Common.EscapeValueForSqlQuotes(newRelation.secondaryColumnName));

            dsViewDict.SysColumnsRow[] primaryColumnRow =
                (dsViewDict.SysColumnsRow[]) primarySysColumns.Select(primaryColumnExpr);
            dsViewDict.SysColumnsRow[] seconaryColumnRow =
                (dsViewDict.SysColumnsRow[]) seconarySysColumns.Select(seconaryColumnExpr);

            if (primaryColumnRow.Length > 0 &&
                seconaryColumnRow.Length > 0)
            {
                dsViewDict.SysColumnsRow pColRow = primaryColumnRow[0];
                dsViewDict.SysColumnsRow sColRow = seconaryColumnRow[0];

                CRelationDetails newDictRelationDetails;

                // When inverted, the detail is written in the stored relation's direction. The
                // proposal Customers.Id to Orders.CustomerId becomes a detail with primary
                // CustomerId and secondary Id.
                if (isInverted == false)
                {
                    newDictRelationDetails = new CRelationDetails(op,
                        pColRow.name, pColRow.ARTdescription,
                        sColRow.name, sColRow.ARTdescription);
                }
                else
                {
                    newDictRelationDetails = new CRelationDetails(op,
                        sColRow.name, sColRow.ARTdescription,
                        pColRow.name, pColRow.ARTdescription); //swapped keys
                }

                dictRelation.RelationDetails.Add(newDictRelationDetails);
            }
        }

        #endregion

        #region Common Methods

        private void ShowError(String msg)
        {
            this.pnlError.Visible = true;
            this.lblError.Text = msg;
        }

        /// <summary>
        /// Both Back and a successful Save end here, returning to the relation page with this
        /// page's parameters.
        /// </summary>
        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            this.Response.Redirect(DictTableRelation.GetRedirectAddress(this.Parameters));
        }

        #endregion
    }
}
