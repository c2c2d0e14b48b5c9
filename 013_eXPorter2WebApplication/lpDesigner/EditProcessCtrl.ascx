<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EditProcessCtrl" %>
<script type="text/javascript" src='<%= ResolveUrl("~/lpDesigner/EditProcess.js") %>'></script>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <table id="TableMain" runat="server">
      <tr id="Tr1" runat="server"><td id="Td1" runat="server" colspan="2"><asp:Label ID="lblAddProcess" runat="server" Text="A user process is a program (EXE) or a library function (DLL) that an LP step runs with the parameters below." /></td></tr>
      <tr><td><asp:Label ID="lblProcessType" runat="server" Text="Type:" /></td>
        <td><ex:bDropDownList ID="ddlProcessType" runat="server" onchange="exp_editProcessManager.OnProcessTypeChange();">
          <asp:ListItem Value="0" Text="Library function (DLL)" />
          <asp:ListItem Value="1" Text="Program (EXE)" />
        </ex:bDropDownList></td></tr>
      <tr><td><asp:Label ID="lblDescription" runat="server" Text="Name:" /></td>
        <td><ex:eTextBox ID="TextBoxDescription" runat="server" MaxLength="100" />
          <asp:RequiredFieldValidator ID="RequiredFieldValidatorDescription" runat="server" ControlToValidate="TextBoxDescription" Display="None" ErrorMessage="Enter the process name." />
          <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderDescription" runat="server" TargetControlID="RequiredFieldValidatorDescription" /></td></tr>
      <tr><td><asp:Label ID="lblProgramName" runat="server" Text="Program or library file:" /></td>
        <td><ex:eTextBox ID="TextBoxProgramName" runat="server" Columns="60" />
          <asp:RequiredFieldValidator ID="RequiredFieldValidatorProgramName" runat="server" ControlToValidate="TextBoxProgramName" Display="None" ErrorMessage="Enter the program or library file." />
          <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderProgramName" runat="server" TargetControlID="RequiredFieldValidatorProgramName" /></td></tr>
    </table>
    <asp:Panel ID="PanelDll" runat="server">
      <asp:Label ID="lblClassName" runat="server" Text="Class:" />
      <ex:eTextBox ID="TextBoxClassName" runat="server" />
      <asp:CustomValidator ID="CustomValidatorClassName" runat="server" ControlToValidate="TextBoxClassName" ValidateEmptyText="true" ClientValidationFunction="exp_editProcessManager.ValidateDllField" Display="None" ErrorMessage="Enter the class of the library." />
      <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderClassName" runat="server" TargetControlID="CustomValidatorClassName" />
      <asp:Label ID="lblFunctionName" runat="server" Text="Function:" />
      <ex:eTextBox ID="TextBoxFunctionName" runat="server" />
      <asp:CustomValidator ID="CustomValidatorFunctionName" runat="server" ControlToValidate="TextBoxFunctionName" ValidateEmptyText="true" ClientValidationFunction="exp_editProcessManager.ValidateDllField" Display="None" ErrorMessage="Enter the function of the class." />
      <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtenderFunctionName" runat="server" TargetControlID="CustomValidatorFunctionName" />
      <asp:CheckBox ID="CheckBoxCreateDownloadLink" runat="server" Text="The function returns the path of a file to download" />
    </asp:Panel>
    <asp:Panel ID="PanelExe" runat="server">
      <asp:Label ID="lblPleaseProvideFullPath" runat="server" Text="Give the program's full path; each parameter is passed to it as one argument, in the order below." />
    </asp:Panel>
    <asp:Panel ID="PanelProcessParams" runat="server">
      <asp:Label ID="Label1" runat="server" Text="Parameters:" />
      <ex:RadioGridView ID="GridViewParams" runat="server" AutoGenerateColumns="false" groupName="ProcessParam"
        OnRowEditing="GridViewParams_RowEditing" OnRowCancelingEdit="GridViewParams_RowCancelingEdit" OnRowUpdating="GridViewParams_RowUpdating">
        <Columns>
          <asp:TemplateField HeaderText="Name">
            <ItemTemplate><%# Eval("ParamName") %></ItemTemplate>
            <EditItemTemplate>
              <asp:TextBox ID="TextBoxParamName" runat="server" Text='<%# Eval("ParamName") %>' />
              <asp:RequiredFieldValidator ID="RequiredFieldValidatorParamName" runat="server" ControlToValidate="TextBoxParamName" ValidationGroup="ProcessParam" ErrorMessage="Enter the parameter name." />
              <asp:CustomValidator ID="CustomValidatorParamName" runat="server" ControlToValidate="TextBoxParamName" ValidationGroup="ProcessParam" OnServerValidate="CustomValidatorParamName_ServerValidate" ErrorMessage="Another parameter has this name." />
            </EditItemTemplate>
          </asp:TemplateField>
          <asp:TemplateField HeaderText="Browse for a file">
            <ItemTemplate><asp:CheckBox ID="CheckBoxFind" runat="server" Enabled="false" Checked='<%# Eval("Find") %>' /></ItemTemplate>
            <EditItemTemplate><asp:CheckBox ID="CheckBoxFindOption" runat="server" Checked='<%# Eval("Find") %>' /></EditItemTemplate>
          </asp:TemplateField>
          <asp:TemplateField HeaderText="File filter (e.g. *.csv;*.txt)">
            <ItemTemplate><%# Eval("FileFilter") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="TextBoxFileFilter" runat="server" Text='<%# Eval("FileFilter") %>' /></EditItemTemplate>
          </asp:TemplateField>
          <asp:TemplateField HeaderText="Default value">
            <ItemTemplate><%# Eval("DefaultValue") %></ItemTemplate>
            <EditItemTemplate><asp:TextBox ID="TextBoxDefaultValue" runat="server" Text='<%# Eval("DefaultValue") %>' /></EditItemTemplate>
          </asp:TemplateField>
          <asp:TemplateField HeaderText="Required">
            <ItemTemplate><asp:CheckBox ID="CheckBoxRequiredView" runat="server" Enabled="false" Checked='<%# Eval("Required") %>' /></ItemTemplate>
            <EditItemTemplate><asp:CheckBox ID="CheckBoxRequired" runat="server" Checked='<%# Eval("Required") %>' /></EditItemTemplate>
          </asp:TemplateField>
          <asp:CommandField ShowEditButton="true" ValidationGroup="ProcessParam" />
        </Columns>
      </ex:RadioGridView>
      <asp:Button ID="ButtonAdd" runat="server" Text="Add parameter" OnClick="ButtonAdd_Click" CausesValidation="false" />
      <asp:Button ID="ButtonDeleteParam" runat="server" Text="Delete parameter" OnClick="ButtonDeleteParam_Click" CausesValidation="false" />
    </asp:Panel>
    <asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
    <asp:Button ID="ButtonDelete" runat="server" Text="Delete" CausesValidation="false" />
    <asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
    <%-- The popup asks before deleting: its OK runs the delete. --%>
    <ajaxToolkit:ConfirmButtonExtender ID="ButtonDeleteConfirm" runat="server" TargetControlID="ButtonDelete" ConfirmText="Delete this process?" Enabled="false" />
    <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="ButtonDelete" PopupControlID="PanelConfirm" CancelControlID="ButtonConfirmCancel" />
    <asp:Panel ID="PanelConfirm" runat="server" style="display:none;background:#fff;border:1px solid #888;padding:8px">
      <asp:Panel ID="PanelDrag" runat="server">Delete process</asp:Panel>
      <asp:Panel ID="PanelConfirmBody" runat="server"><asp:Label ID="LabelConfirmDelete" runat="server" /></asp:Panel>
      <asp:Button ID="ButtonConfirmCancel" runat="server" Text="Cancel" CausesValidation="false" />
      <asp:Button ID="ButtonConfirmOK" runat="server" Text="OK" OnClick="ButtonDelete_Click" CausesValidation="false" />
    </asp:Panel>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
