<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ColumnCriteriaCtrl" %>
<asp:Literal ID="script_ClientIDs" runat="server" />
<asp:Literal ID="script_StartValues" runat="server" />
<asp:HiddenField ID="HiddenFieldColumn" runat="server" />
<asp:HiddenField ID="HiddenFieldCriteriaType" runat="server" />
<asp:HiddenField ID="HiddenFieldSingleValue" runat="server" />
<asp:HiddenField ID="HiddenFieldRangeFrom" runat="server" />
<asp:HiddenField ID="HiddenFieldRangeTo" runat="server" />
<asp:HiddenField ID="HiddenFieldList" runat="server" />
<asp:HiddenField ID="HiddenFieldComputedField" runat="server" />
<asp:HiddenField ID="HiddenFieldField" runat="server" />
<asp:HiddenField ID="HiddenFieldSingleVariable_name" runat="server" />
<asp:HiddenField ID="HiddenFieldSingleVariable_kind" runat="server" />
<asp:HiddenField ID="HiddenFieldVariableFrom_name" runat="server" />
<asp:HiddenField ID="HiddenFieldVariableFrom_kind" runat="server" />
<asp:HiddenField ID="HiddenFieldVariableTo_name" runat="server" />
<asp:HiddenField ID="HiddenFieldVariableTo_kind" runat="server" />
<asp:HiddenField ID="HiddenFieldEPName" runat="server" />
<asp:HiddenField ID="HiddenFieldEPColumnDesc" runat="server" />
<asp:Panel ID="PanelCriteria" runat="server" DefaultButton="ButtonOK">
  <asp:Label ID="lblTitle1" runat="server" Text="Criterion" />
  <table>
    <tr><td><asp:Label ID="lblContinuation" runat="server" Text="Join with the criteria before:" /></td>
        <td><ex:bDropDownList ID="ddlContinuation" runat="server"><asp:ListItem Value="AND" Text="AND" /><asp:ListItem Value="OR" Text="OR" /></ex:bDropDownList>
            <ajaxToolkit:ListSearchExtender ID="ListSearchExtender1" runat="server" TargetControlID="ddlContinuation" /></td></tr>
    <tr><td colspan="2">Compare with:
        <asp:RadioButton ID="rbValue" runat="server" GroupName="CompareWith" Text="a value" Checked="true" onclick="exp_cc_CriteriaManager.OnKindChange();" />
        <asp:RadioButton ID="rbField" runat="server" GroupName="CompareWith" Text="a column" onclick="exp_cc_CriteriaManager.OnKindChange();" />
        <asp:RadioButton ID="rbComputedField" runat="server" GroupName="CompareWith" Text="a computed field" onclick="exp_cc_CriteriaManager.OnKindChange();" />
        <asp:RadioButton ID="rbVariable" runat="server" GroupName="CompareWith" Text="a variable" onclick="exp_cc_CriteriaManager.OnKindChange();" />
        <asp:RadioButton ID="rbEP" runat="server" GroupName="CompareWith" Text="a column of another EP" onclick="exp_cc_CriteriaManager.OnKindChange();" /></td></tr>
    <tr><td><asp:Label ID="lbltableName" runat="server" Text="Table:" /></td>
        <td><ex:eDropDownList ID="ddlTable" runat="server" onchange="exp_cc_CriteriaManager.TableOnChange();" />
            <ajaxToolkit:ListSearchExtender ID="ListSearchExtender3" runat="server" TargetControlID="ddlTable" /></td></tr>
    <tr><td><asp:Label ID="lblColumnName" runat="server" Text="Column:" /></td>
        <td><ex:bDropDownList ID="ddlColumn" runat="server" onchange="exp_cc_CriteriaManager.ColumnOnChange();" />
            <ajaxToolkit:ListSearchExtender ID="ListSearchExtender2" runat="server" TargetControlID="ddlColumn" />
            <asp:Label ID="SpanColumnType" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lblOperation" runat="server" Text="Operation:" /></td>
        <td><ex:bDropDownList ID="ddlOperation" runat="server" onchange="exp_cc_CriteriaManager.OperationOnChange();" />
            <ajaxToolkit:ListSearchExtender ID="ListSearchExtender4" runat="server" TargetControlID="ddlOperation" /></td></tr>
  </table>
  <asp:Panel ID="PanelColumnCriteria" runat="server">
    <asp:Panel ID="PanelSingleValue" runat="server">
      <asp:Label ID="crilblCriteria" runat="server" Text="Value:" /> <ex:eTextBox ID="TextBoxSingleValue" runat="server" />
      <asp:Image ID="ImagePickDateForSingleValue" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Pick a date" />
    </asp:Panel>
    <asp:Panel ID="PanelRange" runat="server" style="display:none">
      <asp:Label ID="ranlblRangeFrom" runat="server" Text="From:" /> <ex:eTextBox ID="TextBoxRangeFrom" runat="server" />
      <asp:Image ID="ImagePickDateForRangeFrom" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Pick a date" />
      <asp:Label ID="ranlblRangeTo" runat="server" Text="To:" /> <ex:eTextBox ID="TextBoxRangeTo" runat="server" />
      <asp:Image ID="ImagePickDateForRangeTo" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Pick a date" />
    </asp:Panel>
    <asp:Panel ID="PanelList" runat="server" style="display:none">
      <ex:eTextBox ID="TextBoxList" runat="server" />
      <asp:Image ID="ImagePickDateForList" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Pick a date" />
      <input type="button" value="Add" onclick="exp_cc_CriteriaManager.AddItem();" />
      <input type="button" value="Remove" onclick="exp_cc_CriteriaManager.RemoveItem();" /><br />
      <ex:bListBox ID="ListBoxList" runat="server" Rows="6" />
    </asp:Panel>
    <asp:Panel ID="PanelComputedField" runat="server" style="display:none">
      <asp:Label ID="Label1" runat="server" Text="Computed field:" /> <ex:bDropDownList ID="ddlComputedField" runat="server" />
    </asp:Panel>
    <asp:Panel ID="PanelSingleVariable" runat="server" style="display:none">
      <asp:Label ID="Label2" runat="server" Text="Variable:" /> <ex:bDropDownList ID="ddlSingleVariable" runat="server" />
    </asp:Panel>
    <asp:Panel ID="PanelRangeVariable" runat="server" style="display:none">
      <asp:Label ID="Label3" runat="server" Text="From variable:" /> <ex:bDropDownList ID="ddlVariableFrom" runat="server" />
      <asp:Label ID="Label4" runat="server" Text="To variable:" /> <ex:bDropDownList ID="ddlVariableTo" runat="server" />
    </asp:Panel>
    <asp:Panel ID="PanelField" runat="server" style="display:none">
      <asp:Label ID="Label5" runat="server" Text="Column:" /> <ex:bDropDownList ID="ddlField" runat="server" />
    </asp:Panel>
    <asp:Panel ID="PanelEP" runat="server" style="display:none">
      <asp:Label ID="Label6" runat="server" Text="EP:" /> <ex:eDropDownList ID="ddlEPName" runat="server" EmptyItemText="(choose)" EmptyItemValue="" onchange="exp_cc_CriteriaManager.EPOnChange();" />
      <asp:Label ID="Label7" runat="server" Text="Column:" /> <ex:bDropDownList ID="ddlEPColumnDesc" runat="server" />
    </asp:Panel>
  </asp:Panel>
  <asp:Button ID="ButtonCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="ButtonCancel_Click" />
  <asp:Button ID="ButtonSaveAndNext" runat="server" Text="Save and next" OnClientClick="exp_cc_CriteriaManager.Store();" OnClick="ButtonSaveAndNext_Click" />
  <asp:Button ID="ButtonOK" runat="server" Text="OK" OnClientClick="exp_cc_CriteriaManager.Store();" OnClick="ButtonOK_Click" />
  <asp:CustomValidator ID="CustomValidator1" runat="server" ClientValidationFunction="EXP_ColumnCriteria_Validate" ErrorMessage="Choose a column and an operation." Display="None" />
  <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
</asp:Panel>
