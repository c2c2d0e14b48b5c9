<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.AddLPStepCtrl" %>
<%@ Register Src="~/controls/SelectEPCtrl.ascx" TagName="SelectEP" TagPrefix="uc" %>
<%@ Register Src="~/controls/AddLPStep_Macros.ascx" TagName="AddLPStep_Macros" TagPrefix="uc" %>
<%@ Register Src="~/controls/AddLPStep_SysProc.ascx" TagName="AddLPStep_SysProc" TagPrefix="uc" %>
<%@ Register Src="~/controls/AddLPStep_ProcControl.ascx" TagName="AddLPStep_ProcControl" TagPrefix="uc" %>
<asp:HiddenField ID="HiddenFieldTabIndex" runat="server" />
<table id="TableMain" runat="server">
  <tr><td>
    <asp:Panel ID="pnlProperty" runat="server">
      <asp:Label ID="lblTitle1" runat="server" Text="Choose the step to add" />
      <ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
        <ajaxToolkit:TabPanel ID="TabEPs" runat="server" HeaderText="EPs">
          <ContentTemplate><uc:SelectEP ID="SelectEP1" runat="server" UseFor="lpStep" /></ContentTemplate>
        </ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="TabMacros" runat="server" HeaderText="Macros">
          <ContentTemplate><uc:AddLPStep_Macros ID="AddLPStep_Macros1" runat="server" /></ContentTemplate>
        </ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="TabSystem" runat="server" HeaderText="System procedures">
          <ContentTemplate><uc:AddLPStep_SysProc ID="AddLPStep_SysProc1" runat="server" /></ContentTemplate>
        </ajaxToolkit:TabPanel>
        <ajaxToolkit:TabPanel ID="TabProcessControl" runat="server" HeaderText="Process control">
          <ContentTemplate><uc:AddLPStep_ProcControl ID="AddLPStep_ProcControl1" runat="server" /></ContentTemplate>
        </ajaxToolkit:TabPanel>
      </ajaxToolkit:TabContainer>
    </asp:Panel>
  </td></tr>
</table>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
    <asp:Button ID="ButtonAdd" runat="server" Text="Add" OnClick="ButtonAdd_Click" CausesValidation="false" OnClientClick="exp_addLPStepManager.Validate();" />
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<asp:TextBox ID="TextBoxHidden" runat="server" style="display:none" />
<asp:CustomValidator ID="CustomValidatorAddLPStep" runat="server" ControlToValidate="TextBoxHidden" Display="Dynamic" />
