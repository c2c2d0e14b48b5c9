<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ComputedFieldDetailsCtrl" %>
<%@ Register Src="~/controls/PreviewCtrl.ascx" TagName="PreviewCtrl" TagPrefix="uc" %>
<div id="Div_ajax" runat="server">
<asp:Label ID="LabelTitle" runat="server" Text="Computed field" />
<table>
<tr><td><asp:Label ID="lblName" runat="server" Text="Name" /></td><td><ex:eTextBox ID="TextBoxName" runat="server" MaxLength="50" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxName" Display="None" ErrorMessage="Enter the computed field's name." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="TextBoxName" Display="None" ValidationExpression="^[A-Za-z_][A-Za-z0-9_]*$" ErrorMessage="A name begins with a letter or an underscore and holds only letters, digits and underscores." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RegularExpressionValidator1" />
<asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="TextBoxName" Display="None" OnServerValidate="CustomValidatorName_ServerValidate" ErrorMessage="The report has a computed field of this name already." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="CustomValidator1" /></td></tr>
<tr><td><asp:Label ID="lblDescription" runat="server" Text="Description" /></td><td><ex:eTextBox ID="TextBoxDescription" runat="server" MaxLength="50" />
<asp:CustomValidator ID="CustomValidatorCFDesc" runat="server" Display="None" ValidateEmptyText="true" OnServerValidate="CustomValidatorDesc_ServerValidate" ErrorMessage="The report has a computed field of this description already." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" TargetControlID="CustomValidatorCFDesc" /></td></tr>
<tr><td><asp:Label ID="lblDataType" runat="server" Text="Data type" /></td><td><ex:bDropDownList ID="ddlDataType" runat="server" onchange="exp_computedFieldManager.OnDdlDataType();">
<asp:ListItem Value="0" Text="Number" />
<asp:ListItem Value="1" Text="Date" />
<asp:ListItem Value="2" Text="Text" />
<asp:ListItem Value="3" Text="Long text" />
</ex:bDropDownList>
<asp:CheckBox ID="CheckBoxForceDataType" runat="server" Text="Convert the result to this type" />
<asp:CheckBox ID="CheckBoxReplaceNull" runat="server" Text="Replace empty (NULL) values" /></td></tr>
<tr id="trAS400" runat="server"><td></td><td>On AS400 the formula is sent to the database as it is written: use the database's SQL.</td></tr>
</table>
<table><tr>
<td><asp:TreeView ID="TreeReport" runat="server" /></td>
<td><asp:TreeView ID="TreeFunctions" runat="server" /></td>
<td><asp:TreeView ID="TreeOperators" runat="server" /></td>
</tr></table>
<asp:Label ID="lblFormula" runat="server" Text="Formula (click the columns, functions and operators above to write it)" /><br />
<asp:TextBox ID="TextBoxFormula" runat="server" TextMode="MultiLine" Rows="6" Columns="80" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxFormula" Display="None" ErrorMessage="Enter the formula." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator2" />
</div>
<asp:Button ID="ButtonClose" runat="server" Text="Close" CausesValidation="false" OnClick="ButtonClose_Click" />
<asp:Button ID="ButtonValidate" runat="server" Text="Validate (preview)" OnClientClick="exp_computedFieldManager.Preview(); return false;" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="Div_ajax" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="ButtonInvisible" PopupControlID="PanelPreview" CancelControlID="ButtonClosePreview" />
<asp:Panel ID="PanelPreview" runat="server" style="display:none">
<asp:Panel ID="PanelTitle" runat="server">Preview of the computed field</asp:Panel>
<asp:Panel ID="PanelBody" runat="server">
<asp:UpdatePanel ID="UpdatePanelPreview" runat="server"><ContentTemplate>
<asp:Panel ID="PanelPreviewContents" runat="server">
<input type="button" id="ButtonPreviewTrigger" runat="server" style="display:none" onserverclick="ButtonPreviewTrigger_Click" />
<asp:Label ID="lblError" runat="server" Visible="false" />
<uc:PreviewCtrl ID="Preview1" runat="server" Visible="false" />
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
</asp:Panel>
<asp:Button ID="ButtonInvisible" runat="server" style="display:none" />
<asp:Button ID="ButtonClosePreview" runat="server" Text="Close" />
</asp:Panel>
