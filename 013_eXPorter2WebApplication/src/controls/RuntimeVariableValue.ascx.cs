/*
 * Renders one runtime variable (LPVariable) as a row of a data-bound list and reads the user's
 * answer back. On data binding it takes the container's DataItem, keeps it in ViewState and shows
 * exactly one input: a multi-select list box or a drop-down when the variable has a value list,
 * otherwise the hand-entered list control or a text box, depending on manyValues. It also fills a
 * drop-down of compatible variables from the enclosing RuntimeVariableList whose values this one
 * can copy. OnPreRender registers the chosen input with the client-side exp_runVarListManager. On
 * postback, FetchValue and FillCopyFromValues write the ignore flag, the values and the copy
 * source into the stored LPVariable. OnPreRender uses both parent controls without checking them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using eXPorter2DataRepo;
using eXPorter2Logic;
using eXPorter2Logic.sql;
using eXPorter2Logic.lp;
using eXPorter2Common;
using eXPorter2Logic.variables;

namespace eXPorter2WebApplication.controls
{
    public partial class RuntimeVariableValue : eControl
    {
        /// <summary>
        /// When this is Run, MyDataBind calls AllowEmptyValue so the variable may be left empty.
        /// </summary>
        public ERuntimeVarParamsMode mode;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);

            // Here if the Container is a DataBoundControl then the dataItem will get
            // it's value from the DataSource bound to the DataBoundControl
            var dataItem = DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");
            // DataBinder reads DataItem from the naming container, for example a repeater item;
            // the as cast gives null if that item is not an LPVariable.
            DataItem = (dataItem as LPVariable);

            MyDataBind();
        }

        /// <summary>
        /// Stored in ViewState so FetchValue can work on the same variable after a postback, which
        /// means the LPVariable must be serializable for ViewState.
        /// </summary>
        public LPVariable DataItem
        {
            get { return this.ViewState["DataItem" + this.ClientID] as LPVariable; }
            set { this.ViewState["DataItem" + this.ClientID] = value; }
        }

        private void MyDataBind()
        {
            var runtimeVar = ManagerVariables.GetRuntimeVar(DataItem.idRuntimeVariable);

            LabelDesc.Text = runtimeVar.Description;
            LabelName.Text = runtimeVar.Name;
            LabelType.Text = CEnumToString.ColumnTypeToString(runtimeVar.ColumnType);

            // Hidden by default and shown only in the branch for many values with no value list;
            // GetSelectedValues, AllowEmptyValue and OnPreRender test this Visible flag to find
            // the active input.
            RuntimeVariableValueListByHand1.Visible = false;

            // A non-empty value list picks a list box (many values) or a drop-down (one value);
            // without one the user types values.
            var valueArrayDisplayArray = runtimeVar.ValuesToStringArray();
            if (valueArrayDisplayArray != null && valueArrayDisplayArray.valueArray != null && valueArrayDisplayArray.valueArray.Length > 0)
            {
                if (DataItem.manyValues)
                {
                    ddlItem.Visible = false;
                    TextBoxValue.Visible = false;

                    // The offered items are limited to the user's maxRunVarItemsCount setting.
                    ListBoxItems.DataSource = valueArrayDisplayArray.GetDataTable(Current.user.GetSettings().maxRunVarItemsCount);
                    ListBoxItems.DataTextField = "displayArray";
                    ListBoxItems.DataValueField = "valueArray";
                    ListBoxItems.DataBind();

                    if (!DataItem.IsUnset())
                    {
                        // select values
                        var strScript = new System.Text.StringBuilder();
                        // Values are preselected in the browser by option position, taking the
                        // position in valueArray as the option index in the list box.
                        strScript.Append(string.Format("var exp_listBoxItems = document.getElementById('{0}');\r\n", ListBoxItems.ClientID));
                        foreach (var value in DataItem.selectedValues)
                        {
                            // If a stored value is no longer in the list, valIdx is -1 and the
                            // value is skipped.
                            int valIdx = Array.IndexOf<string>(valueArrayDisplayArray.valueArray, value.ToString());
                            if (valIdx < 0) continue;
                            strScript.Append(string.Format("exp_listBoxItems.options[{0}].selected = true;\r\n", valIdx));
                        }
                        // The list box's client ID is the script key, so each instance of this
                        // control registers its own script.
                        ScriptManager.RegisterStartupScript(this, typeof(string), ListBoxItems.ClientID, strScript.ToString(), true);
                    }
                }
                else
                {
                    ListBoxItems.Visible = false;
                    TextBoxValue.Visible = false;

                    var dataTextField = "displayArray";
                    var dataValueField = "valueArray";

                    // Copy gives a separate table, so the blank row is not added to the one
                    // returned by GetDataTable.
                    DataTable dt = valueArrayDisplayArray.GetDataTable(Current.user.GetSettings().maxRunVarItemsCount).Copy();
                    // A blank first row with value "-1" stands for no choice; GetSelectedValues
                    // treats it as empty.
                    var newRow = dt.NewRow();
                    newRow[dataTextField] = "";
                    newRow[dataValueField] = "-1";
                    dt.Rows.InsertAt(newRow, 0);

                    ddlItem.DataSource = dt;
                    ddlItem.DataTextField = dataTextField;
                    ddlItem.DataValueField = dataValueField;
                    ddlItem.DataBind();

                    if (!DataItem.IsUnset())
                    {
                        // select values
                        var value = DataItem.selectedValues != null && DataItem.selectedValues.Count > 0
                                            ? DataItem.selectedValues[0]
                                            : DataItem.singleValue;
                        // The first stored multi-value wins over singleValue. The +1 skips the
                        // blank row: a value at position 2 of valueArray selects table row 3, and
                        // a value not in the list gives -1, which selects the blank row 0.
                        int valIdx = Array.IndexOf<string>(valueArrayDisplayArray.valueArray, value.ToString());
                        ddlItem.SelectedValue = dt.Rows[valIdx + 1][ddlItem.DataValueField].ToString();
                    }
                }
            }
            else
            {
                ListBoxItems.Visible = false;
                ddlItem.Visible = false;

                if (DataItem.manyValues)
                {
                    TextBoxValue.Visible = false;
                    RuntimeVariableValueListByHand1.Visible = true;
                    RuntimeVariableValueListByHand1.MyDataBind(DataItem);
                }
                else
                {
                    if (!DataItem.IsUnset())
                    {
                        // With no value list and a single value, the text box shows the stored
                        // value and its type decides the client validator.
                        TextBoxValue.Text = (DataItem.singleValue as SqlDataType).ToString();
                    }
                    if (runtimeVar.ColumnType == EColumnType.number)
                    {
                        CustomValidatorTextBox.ClientValidationFunction = "exp_runtimeVariableValidate.ValidateVariableValue_Number";
                    }
                    else if (runtimeVar.ColumnType == EColumnType.date)
                    {
                        CustomValidatorTextBox.ClientValidationFunction = "exp_runtimeVariableValidate.ValidateVariableValue_Date";
                        // Date variables also get a calendar image whose click opens the picker
                        // for this text box; the doubled braces are literal braces in
                        // string.Format.
                        TextBoxValue.Width = new Unit(92, UnitType.Percentage);
                        ImagePickDateForValue.Visible = true;
                        ImagePickDateForValue.Attributes["onclick"] = string.Format(
                            "if(!this.disabled){{scwNextAction=exp_runVarListManager.OnCalendarClosed.runsAfterSCW(this,'{0}'); scwShow(scwID('{0}'),event);}}",
                            TextBoxValue.ClientID);
                    }
                    else
                    {
                        CustomValidatorTextBox.ClientValidationFunction = "exp_runtimeVariableValidate.ValidateVariableValue_Text";
                    }
                }
            }

            // Unless ignoreMode is none the checkbox is hidden, and OnPreRender then passes null
            // for its ID.
            if (DataItem.ignoreMode != ELPVarIgnoreMode.none)
            {
                CheckBoxIgnore.Visible = false;
            }
            else
            {
                CheckBoxIgnore.Checked = DataItem.IsIgnored();
            }

            if (mode == ERuntimeVarParamsMode.Run)
            {
                AllowEmptyValue();
            }

            MyDataBind_CompatibleVars();
        }

        /// <summary>
        /// Walks up the control tree and returns the nearest ancestor of that type, or null when
        /// none is found.
        /// </summary>
        private RuntimeVariableValueList GetParentVariableValueList()
        {
            for (System.Web.UI.Control parent = Parent; parent != null; parent = parent.Parent)
            {
                RuntimeVariableValueList parentControl = parent as RuntimeVariableValueList;
                if (parentControl != null) return parentControl;
            }

            // parent not found
            return null;
        }

        private RuntimeVariableList GetParentVariableList()
        {
            for (System.Web.UI.Control parent = Parent; parent != null; parent = parent.Parent)
            {
                RuntimeVariableList parentControl = parent as RuntimeVariableList;
                if (parentControl != null) return parentControl;
            }

            // parent not found
            return null;
        }

        /// <summary>
        /// Does nothing unless both parent controls are found. The drop-down is disabled when no
        /// compatible variable exists.
        /// </summary>
        private void MyDataBind_CompatibleVars()
        {
            // ------------- it returns all the variables that can be choosen to use its values -------------

            var rvList = GetParentVariableList();
            var rvValueList = GetParentVariableValueList();

            if (rvList != null && rvValueList != null)
            {
                var lpVariableSetList = rvList.LPVariableSetList;
                var lpVar = DataItem;
                var variablesIdents = rvList.GetCompatibleVariableIdents(lpVariableSetList, lpVar);

                ddlUseValueFromGroup.DataSource = variablesIdents;
                ddlUseValueFromGroup.DataBind();
                if (variablesIdents == null || variablesIdents.Count == 0)
                {
                    ddlUseValueFromGroup.Enabled = false;
                }

                // Only the first variable set that contains the copy source is used, because the
                // loop breaks there. The selection is set by script, and only if that identifier
                // is among the offered options.
                if (lpVar.copyFromLPVariable != null)
                {
                    // create javascript to set the selection
                    foreach (var lpVarSet in lpVariableSetList)
                    {
                        if (lpVarSet.list.Contains(lpVar.copyFromLPVariable))
                        {
                            var varIdent = RuntimeVariableList.GenVariableIdentifier(lpVarSet, lpVar.copyFromLPVariable);
                            if (variablesIdents.Contains(varIdent))
                            {
                                var strScript = string.Format("document.getElementById('{0}').value = '{1}';\r\n", ddlUseValueFromGroup.ClientID, Common.EscapeValueForJavascript(varIdent));
                                ScriptManager.RegisterStartupScript(this, typeof(string), ddlUseValueFromGroup.ClientID, strScript, true);
                            }
                            break;
                        }
                    }
                }
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // ------------- run some client validation -------------

            var rvList = GetParentVariableList();
            var rvValueList = GetParentVariableValueList();
            var lpVarSet = rvValueList.DataItem;
            var lpVar = DataItem;

            var variableId = RuntimeVariableList.GenVariableIdentifier(lpVarSet, lpVar);

            var runtimeVar = ManagerVariables.GetRuntimeVar(DataItem.idRuntimeVariable);

            // IDs are written as quoted JavaScript strings, or as the bare literal null when they
            // are absent.
            var fieldIgnoreId = CheckBoxIgnore.Visible ? string.Format("'{0}'", CheckBoxIgnore.ClientID) : "null";
            var fieldUseValuesFromId = ddlUseValueFromGroup.ClientID;

            var lpVariableSetList = rvList.LPVariableSetList;
            var defCopyRule = rvList.GetDefCopyRule(lpVariableSetList, lpVar);                

            // The hand-entered list gets the ignore, copy-from, identifier and default copy rule
            // details through lpInfo instead of registering a group here.
            if (RuntimeVariableValueListByHand1.Visible)
            {
                var lpInfo = new VariableValueListByHand_LPInfo(
                    fieldIgnoreId, fieldUseValuesFromId, variableId, defCopyRule
                    );
                RuntimeVariableValueListByHand1.lpInfo = lpInfo;
            }
            else
            {
                // Uses the same priority as GetSelectedValues: list box, then drop-down, then text
                // box.
                var fieldParameterId =
                    ListBoxItems.Visible ? ListBoxItems.ClientID :
                    ddlItem.Visible ? ddlItem.ClientID :
                    TextBoxValue.ClientID;
                var validatorCalloutExtenderId =
                    ListBoxItems.Visible ? ValidatorCalloutExtenderListBox.ClientID :
                    ddlItem.Visible ? ValidatorCalloutExtenderDDL.ClientID :
                    ValidatorCalloutExtenderTextBox.ClientID;
                var fieldPickDateForParameterId =
                    runtimeVar.ColumnType == EColumnType.date ? string.Format("'{0}'", ImagePickDateForValue.ClientID) : "null";
                var valGroup = CustomValidatorListBox.ValidationGroup;

                // do not pass LPInfo
                string strScript = string.Format(
                    "exp_runVarListManager.RegisterGroup({0}, '{1}', {2}, '{3}', '{4}', '{5}', '{6}', {7}, {8});",
                    fieldIgnoreId, fieldParameterId, fieldPickDateForParameterId, valGroup, validatorCalloutExtenderId, fieldUseValuesFromId, variableId
                    , "null"
                    , defCopyRule != null ? string.Format("'{0}'", defCopyRule) : "null"
                    );
                // The script is keyed on the ignore checkbox's client ID, so each variable row
                // registers once; its eighth argument is always null.
                ScriptManager.RegisterStartupScript(this, typeof(string), CheckBoxIgnore.ClientID, strScript, true);
            }
            
            base.OnPreRender(e);
        }

        /// <summary>
        /// Turns off the server-side list and drop-down validators and adds the active input's ID
        /// to the client's allowedEmpty_Ids. It is called at the end of MyDataBind, after the input
        /// visibility has been decided.
        /// </summary>
        private void AllowEmptyValue()
        {
            CustomValidatorListBox.Enabled = false;
            CustomValidatorDDL.Enabled = false;

            string ctlId;
            if (RuntimeVariableValueListByHand1.Visible)
            {
                ctlId = RuntimeVariableValueListByHand1.GetClientId();
            }
            else
            {
                ctlId = TextBoxValue.ClientID;
            }
            string strScript = "exp_runVarListManager.allowedEmpty_Ids.push('" + ctlId + "');\r\n";
            ScriptManager.RegisterStartupScript(this, typeof(string), TextBoxValue.ClientID, strScript, true);
        }

        /// <summary>
        /// Rebuilds the identifier of every variable in every set and returns the first match, or
        /// null when none matches.
        /// </summary>
        private LPVariable GetVariableByIdentifier(string varIdent, List<LPVariableSet> lpVariableSetList)
        {
            foreach (var lpVarSet in lpVariableSetList)
            {
                foreach (var lpVar in lpVarSet.list)
                {
                    var possibleVarIdent = RuntimeVariableList.GenVariableIdentifier(lpVarSet, lpVar);
                    if (possibleVarIdent == varIdent)
                    {
                        return lpVar;
                    }
                }
            }
            return null;
        }

        public void FillCopyFromValues(List<LPVariableSet> lpVariableSetList)
        {
            var lpVar = DataItem;

            // With no drop-down selection, or with an identifier that matches no variable,
            // copyFromLPVariable is set to null, which clears any earlier copy source.
            var varIdent = ddlUseValueFromGroup.SelectedIndex >= 0 ? ddlUseValueFromGroup.SelectedValue : null;
            LPVariable lpVarToUseValuesFrom = null;
            if (varIdent != null)
            {
                lpVarToUseValuesFrom = GetVariableByIdentifier(varIdent, lpVariableSetList);
            }
            lpVar.copyFromLPVariable = lpVarToUseValuesFrom;
        }

        /// <summary>
        /// Updates and returns the LPVariable held in ViewState. When it is ignored, its stored
        /// values stay unchanged.
        /// </summary>
        public LPVariable FetchValue()
        {
            var lpVar = DataItem;
            lpVar.SetIgnored(CheckBoxIgnore.Checked);

            if (!lpVar.IsIgnored())
            {
                // Selected values from the list box, drop-down or hand list come first. Only when
                // there are none is the text box read and parsed by the runtime variable's column
                // type, for example "12" into SqlNumber for a number variable.
                lpVar.selectedValues = GetSelectedValues();
                if (lpVar.selectedValues == null)
                {
                    var strValue = GetValue();
                    if (strValue != null)
                    {
                        var runtimeVar = ManagerVariables.GetRuntimeVar(lpVar.idRuntimeVariable);
                        SqlDataType val;
                        if (runtimeVar.ColumnType == EColumnType.number)
                        {
                            val = SqlNumber.FromString(strValue);
                        }
                        else if (runtimeVar.ColumnType == EColumnType.date)
                        {
                            val = SqlDate.FromString(strValue);
                        }
                        else
                        {
                            val = new SqlText(strValue);
                        }
                        lpVar.singleValue = val;
                    }
                }
            }

            return lpVar;
        }

        /// <summary>
        /// A visible list box always gives a list, which may be empty, so the text box is never
        /// consulted then. A blank drop-down choice falls through to the final null.
        /// </summary>
        private List<SqlDataType> GetSelectedValues()
        {
            if (ListBoxItems.Visible)
            {
                List<SqlDataType> selectedValues = new List<SqlDataType>();
                foreach (System.Web.UI.WebControls.ListItem item in ListBoxItems.Items)
                {
                    if (item.Selected)
                    {
                        var val = SqlDataType.CreateFromString(item.Value, DataItem.columnType);
                        selectedValues.Add(val);
                    }
                }
                return selectedValues;
            }
            else if (ddlItem.Visible && ddlItem.SelectedValue != null)
            {
                // The blank row added in MyDataBind is the only item at index 0 with value "-1".
                bool selIsEmpty = ddlItem.SelectedIndex == 0 && ddlItem.SelectedValue == "-1";
                if (!selIsEmpty)
                {
                    var val = SqlDataType.CreateFromString(ddlItem.SelectedValue, DataItem.columnType);
                    return new List<SqlDataType>() { val };
                }
            }
            else if (RuntimeVariableValueListByHand1.Visible)
            {
                return RuntimeVariableValueListByHand1.GetSelectedValues();
            }

            // no value selected
            return null;
        }

        /// <summary>
        /// Returns null when the text box is hidden, so FetchValue leaves singleValue unchanged.
        /// </summary>
        private string GetValue()
        {
            if (TextBoxValue.Visible)
            {
                return TextBoxValue.Text;
            }
            return null;
        }
    }
}
