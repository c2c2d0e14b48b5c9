<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportUserProcessCtrl" %>
<script type="text/javascript" src='<%= ResolveUrl("~/admin/ImportUserProcess.js") %>'></script>
<table>
  <tr><td><asp:Label ID="LabelTitle" runat="server" Text="Import: user processes" /></td></tr>
  <tr id="TrWarning1" runat="server" visible="false"><td><asp:Label ID="LabelWarning" runat="server" /></td></tr>
  <tr id="TrWarning2" runat="server" visible="false"><td>&nbsp;</td></tr>
</table>
<asp:Label ID="Label1" runat="server" Text="The LPs use these user processes. For each, create it under a new name, replace a process of this repository, or use an existing one with the same parameters." />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <div id="div_Ajax" runat="server">
      <ex:ArrowGridView ID="GridViewUserProcess" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridViewUserProcess_RowDataBound">
        <Columns>
          <asp:BoundField DataField="ProcessName" HeaderText="User process" />
          <asp:BoundField DataField="ProgramName" HeaderText="Program" />
          <asp:TemplateField HeaderText="Import as">
            <ItemTemplate>
              <asp:RadioButton ID="RBCreate" runat="server" GroupName="Action" Text="Create:" />
              <asp:Label ID="LabelCreate" runat="server" Visible="false" Text="Create:" />
              <asp:TextBox ID="TextBoxCreate" runat="server" />
              <asp:RequiredFieldValidator ID="RequiredFieldValidatorTBCreate" runat="server" ControlToValidate="TextBoxCreate" Display="None" ErrorMessage="Enter the name of the new process." />
              <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTBCreate" runat="server" TargetControlID="RequiredFieldValidatorTBCreate" />
              <asp:CustomValidator ID="CustomValidatorTBCreate" runat="server" ControlToValidate="TextBoxCreate" ClientValidationFunction="exp_processImportManager.ValidateNewName" Display="None" ErrorMessage="A user process of this name exists already." />
              <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderTBCreate2" runat="server" TargetControlID="CustomValidatorTBCreate" />
              <br />
              <asp:RadioButton ID="RBReplace" runat="server" GroupName="Action" Text="Replace:" />
              <ex:eDropDownList ID="ddlReplace" runat="server" EmptyItemText="(choose)" EmptyItemValue="" />
              <asp:HiddenField ID="hfReplace" runat="server" />
              <asp:RequiredFieldValidator ID="RequiredFieldValidatorDDLReplace" runat="server" ControlToValidate="ddlReplace" Display="None" ErrorMessage="Choose the process to replace." />
              <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDDLReplace" runat="server" TargetControlID="RequiredFieldValidatorDDLReplace" />
              <br />
              <asp:RadioButton ID="RBUseExisting" runat="server" GroupName="Action" Text="Use existing:" />
              <ex:eDropDownList ID="ddlUseExisting" runat="server" EmptyItemText="(choose)" EmptyItemValue="" />
              <asp:HiddenField ID="hfUseExisting" runat="server" />
              <asp:RequiredFieldValidator ID="RequiredFieldValidatorDDLUseExisting" runat="server" ControlToValidate="ddlUseExisting" Display="None" ErrorMessage="Choose the process to use." />
              <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDDLUseExisting" runat="server" TargetControlID="RequiredFieldValidatorDDLUseExisting" />
            </ItemTemplate>
          </asp:TemplateField>
        </Columns>
      </ex:ArrowGridView>
    </div>
    <asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" CausesValidation="false" />
    <asp:Button ID="ButtonImport" runat="server" Text="Next" OnClick="ButtonImport_Click" />
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
