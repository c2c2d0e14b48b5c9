/*
 * Page for the drilldown step where the user chooses group and value columns and puts them in
 * order. On the first load, each column list is split into the selected columns and the remaining
 * available ones. Each column is paired with its position in the full list and bound to a pair of
 * repeaters. On Next, the hidden fields are parsed back into columns in the posted order and
 * passed to SelectDrillColumns, and the page moves on to the levels step. A missing edit state at
 * any point sends the user back to the drilldowns tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using eXPorter2Logic.drilldown;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication.drilldown
{
    public class DrillPathSequence : DrillPathEditFrm
    {
        protected DrilldownEditTitle DrilldownEditTitle1;
        protected Label Label1;
        protected Label lblEPName;
        protected Label Label2;
        protected Label lblDictName;
        protected Repeater repeaterGroupColAvail;
        protected Repeater repeaterGroupColAdded;
        protected Repeater repeaterValueColAvail;
        protected Repeater repeaterValueColAdded;
        protected HiddenField hfSequenceGroupCol;
        protected HiddenField hfSequenceValueCol;
        protected Button btnCancel;
        protected Button btnNext;

        /// <summary>
        /// Binding runs only on the first request. On postback, the chosen order comes from the
        /// hidden fields rather than from rebinding.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// Builds the app-relative address that carries the state index. For example, index 7 gives
        /// ~/drilldown/DrillPathSequence.aspx?index=7.
        /// </summary>
        public static string GetRedirectAddress(int stateIndex)
        {
            return string.Format("~/drilldown/DrillPathSequence.aspx?index={0}",
                stateIndex);
        }

        /// <summary>
        /// Every use of drilldownEditState looks the state up again. A NoDDEditStateException
        /// raised by any of these reads is handled by the catch below.
        /// </summary>
        private void MyDataBind()
        {
            try
            {
                lblEPName.Text = drilldownEditState.EPName;
                lblDictName.Text = drilldownEditState.DictName;

                MyDataBind_groupCol();

                MyDataBind_valueCol();

                // The step numbering depends on the mode. Editing an existing drilldown shows step
                // 1 of 3; otherwise it shows step 2 of 4.
                if (drilldownEditState.isEdition)
                {
                    DrilldownEditTitle1.SetStepInfo(1, 3);
                }
                else
                {
                    DrilldownEditTitle1.SetStepInfo(2, 4);
                }
            }
            catch (NoDDEditStateException)
            {
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
                return;
            }
        }

        /// <summary>
        /// Selected columns keep the order of selectedDrillGroupColumns. Each item's index is the
        /// column's position in drillGroupColumns, and FetchData_groupCol later matches posted
        /// numbers against that index.
        /// </summary>
        private void MyDataBind_groupCol()
        {
            List<ItemGroupColumnSeq> selDrillGroupColSeqs = ItemGroupColumnSeq.CreateList(drilldownEditState.selectedDrillGroupColumns,
                drilldownEditState.drillGroupColumns);

            repeaterGroupColAdded.DataSource = selDrillGroupColSeqs;
            repeaterGroupColAdded.DataBind();



            // The available columns are those of drillGroupColumns that are not in the selection,
            // kept in their original order. For example, all [A,B,C] with selection [C,A] gives
            // added C(2), A(0) and available B(1).
            List<ItemGroupColumnSeq> aliveDrillGroupColSeqs = ItemGroupColumnSeq.CreateList(

                (
                    from d in drilldownEditState.drillGroupColumns
                    where !(drilldownEditState.selectedDrillGroupColumns.Contains(d))
                    select d
                ).ToList(),

                drilldownEditState.drillGroupColumns
            );

            repeaterGroupColAvail.DataSource = aliveDrillGroupColSeqs;
            repeaterGroupColAvail.DataBind();
        }

        /// <summary>
        /// Applies the same selected/available split as the group columns, to the value columns and
        /// their two repeaters.
        /// </summary>
        private void MyDataBind_valueCol()
        {
            List<ItemValueColumnSeq> selDrillValueColSeqs = ItemValueColumnSeq.CreateList(drilldownEditState.selectedDrillValueColumns,
                drilldownEditState.drillValueColumns);

            repeaterValueColAdded.DataSource = selDrillValueColSeqs;
            repeaterValueColAdded.DataBind();



            List<ItemValueColumnSeq> aliveDrillValueColSeqs = ItemValueColumnSeq.CreateList(

                (
                    from d in drilldownEditState.drillValueColumns
                    where !(drilldownEditState.selectedDrillValueColumns.Contains(d))
                    select d
                ).ToList(),

                drilldownEditState.drillValueColumns
            );

            repeaterValueColAvail.DataSource = aliveDrillValueColSeqs;
            repeaterValueColAvail.DataBind();
        }

        /// <summary>
        /// Turns the posted sequence back into columns. For example, "2; 0" splits into [2,0],
        /// which maps to [C,A] in the earlier example. An empty field yields an empty list. A
        /// non-numeric token makes int.Parse throw, and a number matching no column throws "Unknown
        /// index."
        /// </summary>
        private List<DrilldownGroupColumn> FetchData_groupCol()
        {
            string[] strIndexes = hfSequenceGroupCol.Value.Split(new char[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);

            List<int> indexList = new List<int>();

            foreach (string s in strIndexes)
            {
                indexList.Add(int.Parse(s));
            }

            // Passing the full list as both arguments gives every column its own position as its
            // index. This lets the lookup resolve any column, whether or not it was previously
            // selected.
            List<ItemGroupColumnSeq> colSeqs = ItemGroupColumnSeq.CreateList(drilldownEditState.drillGroupColumns,
                drilldownEditState.drillGroupColumns);

            List<DrilldownGroupColumn> result = new List<DrilldownGroupColumn>();

            foreach (int index in indexList)
            {
                // If the full list holds two equal columns, IndexOf gives both the same index, and
                // SingleOrDefault then throws.
                ItemGroupColumnSeq item = colSeqs.Where(i => i.index == index).SingleOrDefault();

                if (item != null)
                {
                    result.Add(item.drilldownGroupColumn);
                }
                else
                {
                    throw new Exception("Unknown index.");
                }
            }

            return result;
        }

        /// <summary>
        /// Mirrors FetchData_groupCol for hfSequenceValueCol and the value columns, with the same
        /// parsing rules and the same unknown-index failure.
        /// </summary>
        private List<DrilldownValueColumn> FetchData_valueCol()
        {
            string[] strIndexes = hfSequenceValueCol.Value.Split(new char[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);

            List<int> indexList = new List<int>();

            foreach (string s in strIndexes)
            {
                indexList.Add(int.Parse(s));
            }

            List<ItemValueColumnSeq> colSeqs = ItemValueColumnSeq.CreateList(drilldownEditState.drillValueColumns,
                drilldownEditState.drillValueColumns);

            List<DrilldownValueColumn> result = new List<DrilldownValueColumn>();

            foreach (int index in indexList)
            {
                ItemValueColumnSeq item = colSeqs.Where(i => i.index == index).SingleOrDefault();

                if (item != null)
                {
                    result.Add(item.drilldownValueColumn);
                }
                else
                {
                    throw new Exception("Unknown index.");
                }
            }

            return result;
        }

        /// <summary>
        /// Both lists are built before SelectDrillColumns is called, so a bad index stops the click
        /// before the state changes. The levels step receives the same state index.
        /// </summary>
        protected void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                drilldownEditState.SelectDrillColumns(FetchData_groupCol(), FetchData_valueCol());

                Response.Redirect(DrillPathLevels.GetRedirectAddress(stateIndex));
            }
            catch (NoDDEditStateException)
            {
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
                return;
            }
        }

        /// <summary>
        /// Cancel is applied to the state before leaving. The user lands on the drilldowns tab
        /// whether or not the state still exists.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                drilldownEditState.Cancel();

                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
            }
            catch (NoDDEditStateException)
            {
                Response.Redirect(OpenDrilldown.GetRedirectAddress(OpenDrilldown.ETab.drilldowns));
                return;
            }
        }
    }

    /// <summary>
    /// Pairs a group column with its position in the full group-column list. That position is the
    /// number used to carry the user's ordering through the hidden field.
    /// </summary>
    internal class ItemGroupColumnSeq
    {
        public DrilldownGroupColumn drilldownGroupColumn
        {
            get;
            private set;
        }

        public int index
        {
            get;
            private set;
        }

        private ItemGroupColumnSeq(
            DrilldownGroupColumn drilldownGroupColumn,
            int index)
        {
            this.drilldownGroupColumn = drilldownGroupColumn;
            this.index = index;
        }

        /// <summary>
        /// Produces one item per selected column, in the selection's order. A column absent from
        /// the full list gets index -1 from IndexOf.
        /// </summary>
        public static List<ItemGroupColumnSeq> CreateList(
            List<DrilldownGroupColumn> selectedDrillGroupColumns,
            List<DrilldownGroupColumn> allDrillGroupColumns)
        {
            List<ItemGroupColumnSeq> result = new List<ItemGroupColumnSeq>();

            foreach (DrilldownGroupColumn d in selectedDrillGroupColumns)
            {
                int index = allDrillGroupColumns.IndexOf(d);

                result.Add(new ItemGroupColumnSeq(d, index));
            }

            return result;
        }

        public string displayName
        {
            get
            {
                return drilldownGroupColumn.DisplayName;
            }
        }
    }

    /// <summary>
    /// Value-column counterpart of ItemGroupColumnSeq, following the same index rules.
    /// </summary>
    internal class ItemValueColumnSeq
    {
        public DrilldownValueColumn drilldownValueColumn
        {
            get;
            private set;
        }

        public int index
        {
            get;
            private set;
        }

        private ItemValueColumnSeq(
            DrilldownValueColumn drilldownValueColumn,
            int index)
        {
            this.drilldownValueColumn = drilldownValueColumn;
            this.index = index;
        }

        public static List<ItemValueColumnSeq> CreateList(
            List<DrilldownValueColumn> selectedDrillValueColumns,
            List<DrilldownValueColumn> allDrillValueColumns)
        {
            List<ItemValueColumnSeq> result = new List<ItemValueColumnSeq>();

            foreach (DrilldownValueColumn d in selectedDrillValueColumns)
            {
                int index = allDrillValueColumns.IndexOf(d);

                result.Add(new ItemValueColumnSeq(d, index));
            }

            return result;
        }

        public string displayName
        {
            get
            {
                return drilldownValueColumn.DisplayName;
            }
        }
    }
}
