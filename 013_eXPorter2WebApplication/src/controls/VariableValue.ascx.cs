/*
 * Renders one runtime variable inside a data-bound container and picks the input used to collect
 * its value. That input is a multi-select list or a drop-down when predefined values exist, a
 * by-hand list for many free values, or a text box. The bound item is taken from the naming
 * container and kept in ViewState, so OnPreRender and the value readers can use it after postback.
 * Hidden fields record which of three inputs was hidden or shown, and GetSelectedValues and
 * GetValue read them to pick their source. Both readers return null when the ignore checkbox is
 * checked.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Collections.Generic;

using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.sql;
using eXPorter2Logic.variables;


namespace eXPorter2WebApplication.controls
{
    public partial class VariableValue : eControl
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {

        }
       
        /// <summary>
        /// The container must expose a DataItem property holding a RunVarValueDataItem, because
        /// MyDataBind reads DataItem.IDVarRuntime right away.
        /// </summary>
        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            object oDataItem = DataBinder.GetPropertyValue(NamingContainer, "DataItem");

            DataItem = oDataItem as RunVarValueDataItem;

            MyDataBind();
        }

        public RunVarValueDataItem DataItem
        {
            // Kept in ViewState so the item is still there on postbacks that do not rebind the
            // control.
            get { return ViewState["DataItem" + ClientID] as RunVarValueDataItem; }
            set { ViewState["DataItem" + ClientID] = value; }
        }

        /// <summary>
        /// Each setter also writes "1" or "0" to a hidden field, because that field is posted back
        /// and read later by the Is*Visible checks.
        /// </summary>
        private void SetDDLItemVisibility(bool value)
        {
            ddlItem.Visible = value;
            HFDDLVisibility.Value = value ? "1" : "0";
        }

        private void SetTextBoxVisibility(bool value)
        {
            TextBoxValue.Visible = value;
            HFTextBoxVisibility.Value = value ? "1" : "0";
        }

        private void SetListBoxVisibility(bool value)
        {
            ListBoxItems.Visible = value;
            HFListBoxVisibility.Value = value ? "1" : "0";
        }

        /// <summary>
        /// Each check is true only when its hidden field holds exactly "1".
        /// </summary>
        private bool IsListBoxItemsVisible () { return HFListBoxVisibility.Value == "1"; }
        private bool IsDDLItemVisible () { return HFDDLVisibility.Value == "1"; }
        private bool IsTextBoxVisible() { return HFTextBoxVisibility.Value == "1"; }

        private void MyDataBind()
        {
            CVariableRuntime var = ManagerVariables.GetRuntimeVar(DataItem.IDVarRuntime);
                        
            LabelDesc.Text = var.Description;
            LabelName.Text = var.Name;
            LabelType.Text = CEnumToString.ColumnTypeToString(var.ColumnType);

            VariableValueListByHand1.Visible = false;

            CRunVarValues fkValues = var.ValuesToStringArray();

            // Predefined values count only when the array has at least one entry; for example,
            // three foreign-key values give combo = true, and an empty array falls through to the
            // free-entry inputs.
            bool combo = fkValues != null && fkValues.valueArray != null && fkValues.valueArray.Length > 0;

            if (combo)
            {
                // A variable used in a computed field gets the single-choice drop-down even when
                // ManyValues is set.
                if (DataItem.ManyValues && !DataItem.UsedInComputedField)
                {
                    SetDDLItemVisibility(false);
                    SetTextBoxVisibility(false);

                    // Rows are capped by the user's maxRunVarItemsCount setting; displayArray
                    // gives the shown text and valueArray the posted value.
                    ListBoxItems.DataSource = fkValues.GetDataTable(Current.user.GetSettings().maxRunVarItemsCount);
                    ListBoxItems.DataTextField = "displayArray";
                    ListBoxItems.DataValueField = "valueArray";
                    ListBoxItems.DataBind();
                }
                else
                {
                    SetListBoxVisibility(false);
                    SetTextBoxVisibility(false);

                    ddlItem.DataSource = fkValues.GetDataTable(Current.user.GetSettings().maxRunVarItemsCount);
                    ddlItem.DataTextField = "displayArray";
                    ddlItem.DataValueField = "valueArray";
                    ddlItem.DataBind();
                }
            }
            else
            {                
                SetListBoxVisibility(false);
                SetDDLItemVisibility(false);

                if (DataItem.ManyValues)
                {
                    SetTextBoxVisibility(false);                    

                    VariableValueListByHand1.Visible = true;
                    VariableValueListByHand1.MyDataBind(DataItem);
                }
                else
                {
                    // The text box stays visible, and only its client validation function is
                    // chosen by column type.
                    if (var.ColumnType == EColumnType.eCTNumber)
                    {
                        //valores
                        CustomValidatorTextBox.ClientValidationFunction = "exp_runtimeVariableValidate.ValidateVariableValue_Number";
                    }
                    else if (var.ColumnType == EColumnType.eCTDate)
                    {
                        //valores
                        CustomValidatorTextBox.ClientValidationFunction = "exp_runtimeVariableValidate.ValidateVariableValue_Date";
                        TextBoxValue.Width = new Unit(92, UnitType.Percentage);
                        ImagePickDateForValue.Visible = true;
                        // The doubled braces are String.Format escapes, and the disabled check
                        // stops the date picker from opening while the input is disabled.
                        ImagePickDateForValue.Attributes["onclick"] = String.Format("if(!this.disabled){{scwShow(scwID('{0}'),event);}}", TextBoxValue.ClientID);
                    }
                    else
                    {
                        //valores
                        CustomValidatorTextBox.ClientValidationFunction = "exp_runtimeVariableValidate.ValidateVariableValue_Text";

                        
                    }
                }                
            }

            //tiene algún uso?
            if (UsesUserQuery)
            {
                // The checks run in order (user query, then view, then computed field); only the
                // first match shows its label, and each match hides the ignore checkbox.
                LabelUsedInUserQuery.Visible = true;
                CheckBoxIgnore.Visible = false;
            }
            else if (DataItem.UsedInView)
            {
                LabelUsedInView.Visible = true;
                CheckBoxIgnore.Visible = false;
            }
            else if (DataItem.UsedInComputedField)
            {
                LabelUsedInCF.Visible = true;
                CheckBoxIgnore.Visible = false;
            }
        }

        private bool UsesUserQuery
        {
            get
            {
                // Contains is checked first because the indexer returns null for a missing key,
                // and casting null to bool would throw.
                return HttpContext.Current.Items.Contains(eXPorter2WebApplication.WebLogic.oldWCKeys.UsesUserQuery)
                    && (bool)HttpContext.Current.Items[eXPorter2WebApplication.WebLogic.oldWCKeys.UsesUserQuery];
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // The variable is fetched again by ID on each render, using the ID kept in ViewState.
            CVariableRuntime var = ManagerVariables.GetRuntimeVar(DataItem.IDVarRuntime);

            if (VariableValueListByHand1.Visible)
            {
                string jsObjectName = VariableValueListByHand1.GetJSObjectName(DataItem);
                
                //por si el usuario no escribe valores y le da a ignorar:
                CheckBoxIgnore.Attributes["onclick"] = String.Format("javascript: {0}.EnableDisable('{1}'); Page_ClientValidate('{2}');", jsObjectName, CheckBoxIgnore.ClientID, CustomValidatorListBox.ValidationGroup);
       
            }
            else
            {
                // This picks the first visible input in the order list box, drop-down, text box;
                // it reads the Visible properties here, not the hidden fields.
                string ctrlClientId = ListBoxItems.Visible ? ListBoxItems.ClientID : ddlItem.Visible ? ddlItem.ClientID : TextBoxValue.ClientID;
                // Becomes a quoted image ID for dates and the JavaScript literal null otherwise,
                // so the script argument is always valid.
                string img_popup_clientId = var.ColumnType == EColumnType.eCTDate ? String.Format("'{0}'", ImagePickDateForValue.ClientID) : "null";


                //por si el usuario no escribe valores y le da a ignorar:
                CheckBoxIgnore.Attributes["onclick"] = String.Format("javascript: exp_runtimeVariableValidate.EnableDisable('{0}', '{1}', {2}); Page_ClientValidate('{3}');",
                    CheckBoxIgnore.ClientID, ctrlClientId, img_popup_clientId, CustomValidatorListBox.ValidationGroup);
            }

            base.OnPreRender(e);
        }

        /// <summary>
        /// Returns null when ignore is checked or when no list-type input is active, as in text-box
        /// mode. The list may be empty if nothing is selected.
        /// </summary>
        public List<SqlDataType> GetSelectedValues()
        {
            if (CheckBoxIgnore.Checked == false)
            {
                if (IsListBoxItemsVisible())
                {
                    List<SqlDataType> sqlVariableValues = new List<SqlDataType>();
                    SqlDataType sqlVariableValue;

                    foreach (ListItem li in ListBoxItems.Items)
                    {
                        if (li.Selected)
                        {
                            // Each selected value is converted with the column type stored in
                            // DataItem.
                            sqlVariableValue = SqlDataType.CreateFromString(li.Value, DataItem.ColumnType);
                            sqlVariableValues.Add(sqlVariableValue);
                        }
                    }

                    return sqlVariableValues;
                }
                else if (IsDDLItemVisible())
                {
                    return new List<SqlDataType> { 
                        SqlDataType.CreateFromString(ddlItem.SelectedValue, DataItem.ColumnType)
                    };
                }
                else if (VariableValueListByHand1.Visible)
                {
                    return VariableValueListByHand1.GetSelectedValues();
                }
            }

            return null;
        }

        public string GetValue()
        {
            // The text is returned as typed, with no type conversion; the result is null when
            // ignored or when another input is active.
            if (CheckBoxIgnore.Checked == false && IsTextBoxVisible())
            {
                return TextBoxValue.Text;
            }

            return null;
        }
    }
}
