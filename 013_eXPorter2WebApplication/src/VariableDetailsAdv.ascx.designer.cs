namespace eXPorter2WebApplication
{
    public partial class VariableDetailsAdvCtrl
    {
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldDict;

        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldSchema;

        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldTable;

        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldColumnForValue;

        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldColumnForDesc;

        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldValues;

        protected global::System.Web.UI.WebControls.Panel pnlRunTimeVarAdv;

        protected global::System.Web.UI.WebControls.Label lblRunTimeAdv;

        protected global::eXPorter2WebApplication.controls.NoteVarsOfOtherUser NoteVarsOfOtherUser1;

        protected global::System.Web.UI.WebControls.Panel pnlValueFromDatabase;

        protected global::System.Web.UI.WebControls.RadioButton rbValueFromDatabase;

        protected global::System.Web.UI.WebControls.Label lblDictionary;

        protected global::eXPorter2Controls.eDropDownList ddlDictionary;

        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorDict;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderDict;

        protected global::System.Web.UI.WebControls.Label lblTableSchema;

        protected global::eXPorter2Controls.eDropDownList ddlSchema;

        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorSchema;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSchema;

        protected global::System.Web.UI.WebControls.Label lblTableName;

        protected global::eXPorter2Controls.eDropDownList ddlTable;

        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorTable;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderTable;

        protected global::System.Web.UI.WebControls.Label lblColumnName;

        protected global::eXPorter2Controls.eDropDownList ddlColumnForValue;

        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorColumn;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderColumn;

        protected global::System.Web.UI.WebControls.Label SpanColumnTypeForValue;

        protected global::System.Web.UI.WebControls.Label lblColAsDescription;

        protected global::eXPorter2Controls.eDropDownList ddlColumnForDesc;

        protected global::System.Web.UI.WebControls.Label SpanColumnTypeForDesc;

        protected global::System.Web.UI.WebControls.Panel pnlDefaultValue;

        protected global::System.Web.UI.WebControls.RadioButton rbDefaultValue;

        protected global::System.Web.UI.WebControls.Label lblDefaultValue;

        protected global::eXPorter2Controls.eTextBox TextBoxValue;

        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorAdd;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;

        protected global::System.Web.UI.WebControls.Image ImagePickDateForValue;

        protected global::System.Web.UI.HtmlControls.HtmlButton ButtonJSAdd;

        protected global::System.Web.UI.HtmlControls.HtmlButton ButtonJSDel;

        protected global::eXPorter2Controls.bListBox ListBoxValues;

        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorList;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderList;

        protected global::eXPorter2Controls.bDropDownList ddlDataType;

        protected global::System.Web.UI.WebControls.Button ButtonCancel;

        protected global::System.Web.UI.WebControls.Button ButtonRemove;

        protected global::System.Web.UI.WebControls.Button ButtonOK;

        protected global::eXPorter2WebApplication.controls.NoteWhyCanIEditVar NoteWhyCanIEditVar1;
    }
}
