<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportDictStep2Ctrl" %>
<script type="text/javascript" src="ImportDict.js"></script>
<asp:Label ID="LabelTitle" runat="server" />
<table>
<tr id="TrWarning1" runat="server" visible="false"><td><asp:Label ID="LabelWarning" runat="server" /></td></tr>
<tr id="TrWarning2" runat="server" visible="false"><td>&nbsp;</td></tr>
</table>
<asp:Label ID="LabelSelect" runat="server" Text="Tick the dictionaries to import; for each choose its DSN here and whether it becomes a new dictionary or replaces one of that DSN." />
<asp:Label ID="LabelChoose" runat="server" Text="For each dictionary the import needs, choose its DSN here and whether it becomes a new dictionary or stands for one of that DSN." />
<asp:Label ID="LabelErrorLoading" runat="server" Visible="false" ForeColor="Red" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="div_Ajax" runat="server">
<ex:CheckBoxGridView ID="GridViewDicts" runat="server" AutoGenerateColumns="false" IDFieldName="DictName" CheckedFieldName="SelectedForImport" OnRowDataBound="GridViewDicts_RowDataBound">
<Columns>
<ex:eBoundField DataField="DictName" HeaderText="Dictionary in the file" />
<ex:eBoundField DataField="Owner" HeaderText="Owner" />
<ex:eBoundField DataField="OldDSN" HeaderText="DSN in the file" />
<asp:TemplateField HeaderText="DSN here">
<ItemTemplate>
<ex:eDropDownList ID="ddlDSN" runat="server" EmptyItemText="(choose)" EmptyItemValue="" />
<asp:CustomValidator ID="CustomValidatorDSN" runat="server" ControlToValidate="ddlDSN" ValidateEmptyText="true" Display="None" ClientValidationFunction="exp_dictImportManager.ValidateDSN" ErrorMessage="Please choose the DSN." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDSN" runat="server" TargetControlID="CustomValidatorDSN" />
</ItemTemplate>
</asp:TemplateField>
<asp:TemplateField HeaderText="Import as">
<ItemTemplate>
<div>
<asp:RadioButton ID="RBCreate" runat="server" GroupName="Action" Text="New dictionary:" />
<asp:TextBox ID="TextBoxCreate" runat="server" />
<asp:CustomValidator ID="CustomValidatorTBCreate" runat="server" ControlToValidate="TextBoxCreate" ValidateEmptyText="true" Display="None" ClientValidationFunction="exp_dictImportManager.ValidateCreateRequired" ErrorMessage="Please give the dictionary's name." />
<asp:CustomValidator ID="CustomValidatorTBCreate2" runat="server" ControlToValidate="TextBoxCreate" Display="None" ClientValidationFunction="exp_dictImportManager.ValidateCreateName" ErrorMessage="This name is taken, reserved or not valid." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTBCreate" runat="server" TargetControlID="CustomValidatorTBCreate" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTBCreate2" runat="server" TargetControlID="CustomValidatorTBCreate2" />
</div>
<div>
<asp:RadioButton ID="RBUpdate" runat="server" GroupName="Action" Text="Replace:" />
<ex:eDropDownList ID="ddlUpdate" runat="server" EmptyItemText="(choose)" EmptyItemValue="" />
<asp:CustomValidator ID="CustomValidatorDDLUpdate" runat="server" ControlToValidate="ddlUpdate" ValidateEmptyText="true" Display="None" ClientValidationFunction="exp_dictImportManager.ValidateUpdate" ErrorMessage="Please choose the dictionary to replace." />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDDLUpdate" runat="server" TargetControlID="CustomValidatorDDLUpdate" />
<asp:HiddenField ID="HiddenField1" runat="server" />
</div>
</ItemTemplate>
</asp:TemplateField>
</Columns>
</ex:CheckBoxGridView>
</div>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" CausesValidation="false" Text="Back" />
<asp:Button ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" Text="Next" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
