/*
 * Shows one set of runtime variables inside a row of an outer data-bound control, with headings
 * for its names and step. On data binding it takes the row's DataItem, keeps it in view state so
 * it survives postbacks, fills the headings and binds one RuntimeVariableValue child per variable.
 * The mode field is pushed into each child as it is created. FetchValues later reads the edited
 * values back from the children into the stored set, and FillCopyFromValues forwards a list of
 * sets to every child.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic.variables;
using eXPorter2Logic.lp;

namespace eXPorter2WebApplication.controls
{
    public partial class RuntimeVariableValueList : eXPorter2Controls.eControl
    {
    	/// <summary>
    	/// Must be set before the inner repeater creates its items, because ItemCreated copies it
    	/// into each child at that moment.
    	/// </summary>
    	public ERuntimeVarParamsMode mode;
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        override protected void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);

            // The naming container is the enclosing data-bound row; its DataItem is read by
            // reflection, and anything that is not an LPVariableSet is stored as null.
            object dataItem = DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");
            DataItem = dataItem as LPVariableSet;

            MyDataBind();

        }


        #region DataItem

        public LPVariableSet DataItem
        {
            get
            {
                // The set lives in view state, so it is persisted into the page and must be
                // serializable.
                return ViewState["DataItem" + ClientID] as LPVariableSet;
            }
            set
            {
                ViewState["DataItem" + ClientID] = value;
            }
        }
        #endregion


        void MyDataBind()
        {
            if (DataItem.lpName == null)
            {
                LabelTitle0.Visible = false;
                LabelTitleLPName.Visible = false;
                LabelTitle1.Visible = false;
            }
            else
            {
                LabelTitleLPName.Text = DataItem.lpName;
            }
            LabelTitleEPName.Text = DataItem.epName;
            LabelTitleDictName.Text = DataItem.dictName;

            // stepIndex is zero-based: index 0 shows as step 1, and any negative index hides the
            // step number.
            if (DataItem.stepIndex >= 0)
            {
                LabelTitleStepNumber.Text = (DataItem.stepIndex + 1).ToString();
            }
            else
            {
                LabelTitleStepNumber.Visible = false;
            }

            DataItem.list = ManagerVariables.SortVariables(DataItem.list, DataItem.dictName, DataItem.epName);
            RepeaterRuntimeVariables.DataSource = DataItem.list;
            RepeaterRuntimeVariables.DataBind();

        }

        protected void RepeaterRuntimeVariables_ItemCreated(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
        {
            // Only the second child is cast to RuntimeVariableValue, so the item template must
            // keep that control at position 1. ItemCreated also runs when items are rebuilt from
            // view state on postback, so mode is applied again then.
            if (e.Item.Controls.Count> 1)
            {
            	((RuntimeVariableValue)e.Item.Controls[1]).mode = mode;
            }
        }


        public LPVariableSet FetchValues()
        {
            List<LPVariable> list = new List<LPVariable>();
            foreach (RepeaterItem ri in RepeaterRuntimeVariables.Items)
            {
                if (ri.Controls.Count >= 2)
                {
                    RuntimeVariableValue rvv = (RuntimeVariableValue)ri.Controls[1];
                    LPVariable lpVar = rvv.FetchValue();
                    list.Add(lpVar);
                }
            }
            // Replaces the stored list with the collected values and re-sorts it, so the returned
            // object, the same one held in view state, reflects the edits.
            DataItem.list = list;
            DataItem.Sort();
            return DataItem;
        }

        public void FillCopyFromValues(List<LPVariableSet> lpVariableSetList)
        {
            foreach (RepeaterItem ri in RepeaterRuntimeVariables.Items)
            {
                if (ri.Controls.Count >= 2)
                {
                    RuntimeVariableValue rvv = (RuntimeVariableValue)ri.Controls[1];
                    rvv.FillCopyFromValues(lpVariableSetList);
                }
            }
        }
    }
}
