/*
 * Server side of a list of values the user types in by hand, while the list itself is edited in
 * the browser. Each instance gets a JavaScript manager object named from a per-instance index.
 * MyDataBind wires the validators and buttons to that object, and MyDataBind_LPInitValues prepares
 * script that adds starting values. OnPreRender registers startup script that creates the manager
 * and, when lpInfo is set, registers the list with exp_runVarListManager. The browser stores the
 * list in a hidden field one value per line, and GetSelectedValues converts it back to SqlDataType
 * values of the bound column type. DataItem must be set before prerender, because OnPreRender
 * reads its column type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Web.UI;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic.sql;
using System.Text;

namespace eXPorter2WebApplication
{
    public partial class VariableValueListByHand : eControl
    {
        /// <summary>
        /// Static, so it is shared by every instance in the process. Each control takes the next
        /// number the first time its ControlIndex is read, and the counter is not reset here.
        /// </summary>
        public static int controlCount;

        protected override void OnInit(EventArgs e)
        {
            // The index is taken on first use of ControlIndex, once view state is loaded and tracked.
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The name depends only on ControlIndex; for example, index 3 gives
        /// exp_ListByHandManager3. Every script and attribute this control emits uses this name, so
        /// they all refer to the same client object.
        /// </summary>
        public string GetJSObjectName(RunVarValueDataItem dataItem)
        {
            return string.Format("exp_ListByHandManager{0}", ControlIndex);
        }

        public string GetClientId()
        {
            return ListBoxValues.ClientID;
        }

        public void MyDataBind(RunVarValueDataItem dataItem)
        {
            string jsObjectName = GetJSObjectName(dataItem);

            // These validator functions are methods on this instance's client object.
            CustomValidatorAdd.ClientValidationFunction = jsObjectName + ".Validate";
            CustomValidatorList.ClientValidationFunction = jsObjectName + ".ValidateList";

            ButtonJSAdd.Attributes["onclick"] = "return " + jsObjectName + ".TryAddListItem();";
            ButtonJSDel.Attributes["onclick"] = "return " + jsObjectName + ".DelValue();";

            // Each instance gets its own add group, so checking one control's new value does not
            // fire the others. The list validators of all instances share
            // EXP_ValidationGroupVariableValues and are checked together.
            CustomValidatorAdd.ValidationGroup = "EXP_ValidationGroupAdd" + jsObjectName;
            CustomValidatorList.ValidationGroup = "EXP_ValidationGroupVariableValues";

            DataItem = dataItem;
        }

        /// <summary>
        /// Builds script rather than output: each value is escaped with
        /// Common.EscapeValueForJavascript and added as both text and value, then SaveValues is
        /// called. The script is kept in view state and emitted by OnPreRender only when lpInfo is
        /// set. It uses DataItem, so MyDataBind must run first.
        /// </summary>
        public void MyDataBind_LPInitValues(List<SqlDataType> values)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("var exp_listBoxValues = document.getElementById('{0}');\r\n", ListBoxValues.ClientID));

            string jsObjectName = GetJSObjectName(DataItem);
            foreach (var value in values) {
                sb.Append(string.Format("{0}.AddItem(exp_listBoxValues, '{1}', '{1}');\r\n", jsObjectName, Common.EscapeValueForJavascript(value.ToString())));
            }

            sb.Append(string.Format("{0}.SaveValues();\r\n", jsObjectName));

            lpInitValues = sb.ToString();
        }

        /// <summary>
        /// View-state keys include ClientID, so several instances on one page keep separate
        /// entries.
        /// </summary>
        public RunVarValueDataItem DataItem {
            get { return ViewState["DataItem" + ClientID] as RunVarValueDataItem; }
            set { ViewState["DataItem" + ClientID] = value; }
        }

        /// <summary>
        /// On first read, takes the shared counter and stores the result. For example, with
        /// controlCount at 3 this instance becomes "3" and the counter moves to 4. Later postbacks
        /// read "3" back from view state and keep the same script name.
        /// </summary>
        public string ControlIndex {
            get {
                string index = ViewState["ControlIndex" + ClientID] as string;
                if (index == null) {
                    index = controlCount.ToString();
                    ++controlCount;
                    ViewState["ControlIndex" + ClientID] = index;
                }
                return index;
            }
            set { ViewState["ControlIndex" + ClientID] = value; }
        }

        public VariableValueListByHand_LPInfo lpInfo {
            get { return ViewState["lpInfo" + ClientID] as VariableValueListByHand_LPInfo; }
            set { ViewState["lpInfo" + ClientID] = value; }
        }

        private string lpInitValues {
            get { return ViewState["lpInitValues" + ClientID] as string; }
            set { ViewState["lpInitValues" + ClientID] = value; }
        }

        /// <summary>
        /// Walks up the parent chain and returns the nearest RuntimeVariableList ancestor, or null
        /// when there is none.
        /// </summary>
        eXPorter2WebApplication.controls.RuntimeVariableList GetParentVariableList()
        {
            Control p = Parent;
            while (p != null) {
                var varList = p as eXPorter2WebApplication.controls.RuntimeVariableList;
                if (varList != null)
                    return varList;
                p = p.Parent;
            }

            return null;
        }

        protected override void OnPreRender(EventArgs e)
        {
            // The date picker image is visible only for Date columns. Its click handler is set in
            // every case and targets the value text box.
            EColumnType columnType = DataItem.ColumnType;
            ImagePickDateForValue.Style["visibility"] = columnType == EColumnType.Date ? "visible" : "hidden";
            ImagePickDateForValue.Attributes["onclick"] = string.Format("scwShow(scwID('{0}'),event);", TextBoxValue.ClientID);

            string jsObjectName = GetJSObjectName(DataItem);

            // Positional arguments: the column type as its integer value, then the client ids of
            // the add and delete buttons, text box, list box and hidden field, the two validation
            // groups and the picker image. Reordering them changes what each position receives in
            // the script.
            string jsStartCode = string.Format("var {0} = new EXP_ListByHandManager({1}, '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}');\r\n",
                                                jsObjectName, (int)columnType,
                                                ButtonJSAdd.ClientID, ButtonJSDel.ClientID,
                                                TextBoxValue.ClientID,
                                                ListBoxValues.ClientID, HiddenFieldValues.ClientID,
                                                CustomValidatorAdd.ValidationGroup, CustomValidatorList.ValidationGroup,
                                                ImagePickDateForValue.ClientID);
            // The key includes the object name, so each instance registers its own creation
            // script.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues" + jsObjectName, jsStartCode, true);

            if (lpInfo != null)
            {
                ListBoxValues.Attributes["onchange"] = "exp_runVarListManager.OnInputChange(this)";

                string jsValuesIdent = ListBoxValues.ClientID;
                // Becomes a quoted id for Date columns and the script literal null otherwise.
                string jsPickDateCtrlId = columnType == EColumnType.Date ? string.Format("'{0}'", ImagePickDateForValue.ClientID) : "null";
                string jsClientValidateGroup = CustomValidatorList.ValidationGroup;
                string jsCalloutBehaviorId = ValidatorCalloutExtenderList.ClientID;
                string jsArrBtnControlIds = string.Format("['{0}', '{1}', '{2}']", TextBoxValue.ClientID, ButtonJSAdd.ClientID, ButtonJSDel.ClientID);

                // jsChkIgnoreId, the picker value and the button id array are inserted unquoted;
                // the other values are quoted. A missing defCopyFromVarIdent becomes null in the
                // script.
                string jsRegister = string.Format("exp_runVarListManager.RegisterGroup({0}, '{1}', {2}, '{3}', '{4}', '{5}', '{6}', {7}, {8});",
                                                        lpInfo.jsChkIgnoreId, jsValuesIdent, jsPickDateCtrlId, jsClientValidateGroup, jsCalloutBehaviorId, lpInfo.jsChkDdlUseValueFromGroup, lpInfo.varIdent, jsArrBtnControlIds,
                                                        lpInfo.defCopyFromVarIdent != null ? string.Format("'{0}'", lpInfo.defCopyFromVarIdent) : "null");

                // Appended to the same script, so the starting values are added after the group is
                // registered.
                if (lpInitValues != null)
                    jsRegister += "\r\n" + lpInitValues;

                ScriptManager.RegisterStartupScript(this, typeof(string), ListBoxValues.ClientID, jsRegister, true);
            }

            base.OnPreRender(e);
        }

        List<string> GetValuesFromJS()
        {
            // Normalises line breaks, drops empty lines and sorts the rest. For example,
            // "b\r\na\r\n\r\n" yields ["a", "b"].
            string[] strValues = HiddenFieldValues.Value.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            var ret = new List<string>(strValues);
            ret.Sort();
            return ret;
        }

        /// <summary>
        /// Each string is converted with DataItem.ColumnType, keeping the sorted order from
        /// GetValuesFromJS.
        /// </summary>
        public List<SqlDataType> GetSelectedValues()
        {
            var strValues = GetValuesFromJS();

            var ret = new List<SqlDataType>();
            foreach (var strValue in strValues) {
                SqlDataType val = SqlDataType.CreateFromString(strValue, DataItem.ColumnType);
                ret.Add(val);
            }
            return ret;
        }
    }

    /// <summary>
    /// Marked Serializable because it is stored in view state through the lpInfo property.
    /// </summary>
    [Serializable]
    public class VariableValueListByHand_LPInfo
    {
        public string jsChkIgnoreId { get; set; }
        public string jsChkDdlUseValueFromGroup { get; set; }
        public string varIdent { get; set; }
        ///<summary> Self-reference identifier (variable identifier of self-reference)</summary>
        public string defCopyFromVarIdent { get; set; }
        public VariableValueListByHand_LPInfo(string jsChkIgnoreId, string jsChkDdlUseValueFromGroup, string varIdent, string defCopyFromVarIdent)
        {
            this.jsChkIgnoreId = jsChkIgnoreId;
            this.jsChkDdlUseValueFromGroup = jsChkDdlUseValueFromGroup;
            this.varIdent = varIdent;
            this.defCopyFromVarIdent = defCopyFromVarIdent;
        }
    }
}
