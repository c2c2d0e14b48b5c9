/*
 * Edits the aggregate and grouping subtotals of the columns returned by
 * CReportColumnsManager.GetSubtotalsData_UsedInEP. On first render, OnPreRender emits a startup
 * script that passes the controls' client IDs and each column's current function to the
 * Subtotals.js manager. The client then writes the user's choices into two hidden fields.
 * ButtonOK_Click clears every function and rebuilds them from those fields, relying on the column
 * list keeping the same order between render and postback.
 */
using AjaxControlToolkit;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Text;

namespace eXPorter2WebApplication
{
    public partial class SubtotalsCtrl : eControl
    {
		protected void Page_Load(object sender, EventArgs e)
		{
            // The script is added on every load, postbacks included, unlike the start values
            // registered in OnPreRender.
            ResourceHelper.AddLocalizedJavascript(this.Page, "~/designer/Subtotals.js");
			if (this.Parameters == null) {
                WebLogic.HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }
			
            if (!IsPostBack) {
                this.MyDataBind();
                this.Translate();
                this.Page.SetFocus(this.ListBoxFun);
            }
		}

        private SubtotalsParams Parameters {
            get { return ((Subtotals)this.Page).Parameters; }
        }


        /// <summary>
        /// Fills the function dropdown with eleven ids from -1 to -11, each labelled by resource
        /// subtotal_N, with -9 preselected.
        /// </summary>
        private void MyDataBind()
        {
            List<ListItem> lst = new List<ListItem>();
            lst.Add(new ListItem(this.GetLocalResourceObject("subtotal_1") as string, "-1"));
            lst.Add(new ListItem(this.GetLocalResourceObject("subtotal_2") as string, "-2"));
            lst.Add(new ListItem(this.GetLocalResourceObject("subtotal_3") as string, "-3"));
            lst.Add(new ListItem(this.GetLocalResourceObject("subtotal_4") as string, "-4"));
            lst.Add(new ListItem(this.GetLocalResourceObject("subtotal_5") as string, "-5"));
            lst.Add(new ListItem(this.GetLocalResourceObject("subtotal_6") as string, "-6"));
            lst.Add(new ListItem(this.GetLocalResourceObject("subtotal_7") as string, "-7"));
            lst.Add(new ListItem(this.GetLocalResourceObject("subtotal_8") as string, "-8"));
            ListItem li = new ListItem(this.GetLocalResourceObject("subtotal_9") as string, "-9");
            li.Selected = true;
            lst.Add(li);
            lst.Add(new ListItem(this.GetLocalResourceObject("subtotal_10") as string, "-10"));
            lst.Add(new ListItem(this.GetLocalResourceObject("subtotal_11") as string, "-11"));


            this.ddlSubtotalFun.Items.Clear();
            this.ddlSubtotalFun.Items.AddRange(lst.ToArray());
        }


        private void Translate() {
            this.btnFun.Value = this.GetLocalResourceObject("Aggregate") as string;
            this.btnRemoveFun.Value = this.GetLocalResourceObject("RemoveAggr") as string;

            this.btnGroup.Value = this.GetLocalResourceObject("Group") as string;
            this.btnRemoveGroup.Value = this.GetLocalResourceObject("RemoveGroup") as string;

            this.btnRemoveSubtotal.Value = this.GetLocalResourceObject("RemoveSubtotal") as string;
        }


        /// <summary>
        /// Uses int.Parse, so a non-numeric entry throws FormatException, which ButtonOK_Click
        /// catches and alerts. An empty input yields an empty array.
        /// </summary>
        private int[] StringArrayToIntArray(string[] strArray)
        {
            int[] intArray = new int[strArray.Length];
            for (int i = 0; i < strArray.Length; i++) {
                intArray[i] = int.Parse(strArray[i]);
            }
            return intArray;
        }



        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try {
                if (Page.IsValid) {
                    // HiddenFieldFun holds pairs of lines: a column index, then a function id.
                    // CRLF is normalized so both line endings split alike, and blank lines are
                    // dropped. An odd line count makes i + 1 run past the end and lands in the
                    // catch.
                    string[] subtotalsIndexes = this.HiddenFieldFun.Value.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                    string[] groupIndexes = this.HiddenFieldGroup.Value.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                    // Holds the group column indexes, parsed in the order the user listed them.
                    int[] subtotalsIndexesInt = this.StringArrayToIntArray(groupIndexes);

                    List<dsViewReport.ViewReportItemColumnRow> columns = CReportColumnsManager.GetSubtotalsData_UsedInEP();


                    // Every function is cleared first, so columns absent from both fields end with
                    // no subtotal.
                    foreach (dsViewReport.ViewReportItemColumnRow c in columns) {
                        c.SetSubtotalFunctionNull();
                    }

                    

                    for (int i = 0; i < subtotalsIndexes.Length; i += 2) {
                        int index = int.Parse(subtotalsIndexes[i]);
                        int id_Function = int.Parse(subtotalsIndexes[i + 1]);
                        
                        // index is a position in the column list, the same order pushed to the
                        // client in OnPreRender. An out-of-range value throws and is alerted.
                        columns[index].SubtotalFunction = id_Function;
                    }


                    // Grouped columns get their 1-based list position as function: group lines "3"
                    // then "1" set columns[3] to 1 and columns[1] to 2. This loop runs after the
                    // aggregate loop, so a column in both lists keeps the group value.
                    for (int i = 0; i < subtotalsIndexesInt.Length; i++) {
                        columns[subtotalsIndexesInt[i]].SubtotalFunction = i + 1;
                    }

                    

                    this.GoBack();
                }

            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }




        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try {
                this.GoBack();
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Notifies the history manager before redirecting to the designer address built from the
        /// same parameters.
        /// </summary>
        private void GoBack()
        {
            WebLogic.HistoryManager.OnCancelButtonClick();
            this.Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
        }




        protected override void OnPreRender(EventArgs e)
        {
            // Start values are emitted only on the first render.
            if (!this.IsPostBack) {
                StringBuilder sb = new StringBuilder();
                sb.Append("exp_subtotalsManager.ListBoxFun_Id = '" + this.ListBoxFun.ClientID + "';\r\n");
                sb.Append("exp_subtotalsManager.ListBoxGroup_Id = '" + this.ListBoxGroup.ClientID + "';\r\n");
                sb.Append("exp_subtotalsManager.HiddenFieldFun_Id = '" + this.HiddenFieldFun.ClientID + "';\r\n");
                sb.Append("exp_subtotalsManager.HiddenFieldGroup_Id = '" + this.HiddenFieldGroup.ClientID + "';\r\n");
                sb.Append("exp_subtotalsManager.ValidationGroup = '" + this.CustomValidatorFun.ValidationGroup + "';\r\n");



                List<dsViewReport.ViewReportItemColumnRow> columns = CReportColumnsManager.GetSubtotalsData_UsedInEP();

                foreach (dsViewReport.ViewReportItemColumnRow c in columns) {
                    // A stored 0 is sent as -9, the dropdown's preselected id, and a null function
                    // is sent as the JavaScript literal null.
                    int? id_Function = c.IsSubtotalFunctionNull() ? (int?)null : c.SubtotalFunction;
                    if (id_Function.HasValue && id_Function == 0) {
                        id_Function = -9; 
                    }


                    // Description and table description are escaped because they are embedded in a
                    // single-quoted JavaScript string shaped '[description].[table]'.
                    sb.Append(string.Format("exp_subtotalsManager.columns.push(new EXP_SubtotalsColumn('[{0}].[{1}]', {2}, {3}));\r\n",    
                        Common.EscapeValueForJavascript(c.Description),
                        Common.EscapeValueForJavascript(c.TableDescription),
                        c.ColumnType,
                        id_Function.HasValue ? id_Function.Value.ToString() : "null"
                    ));
                }


                // OnStart is appended last so it runs after every column has been pushed.
                sb.Append("exp_subtotalsManager.OnStart();\r\n");

                ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", sb.ToString(), true);
            }
            
            base.OnPreRender(e);
        }

        /// <summary>
        /// Returns an empty string when the MenuTitle resource is absent.
        /// </summary>
        public string GetMenuTitle()
        {
            string menuTitle = String.Empty;
            object res = this.GetLocalResourceObject("MenuTitle");
            if (res != null) {
                menuTitle = res.ToString();
            }
            return menuTitle;
        }

        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
