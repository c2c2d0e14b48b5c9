<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.PreviewCtrl" %>
<%@ Register Src="~/controls/WaitPanelCtrl.ascx" TagName="WaitPanelCtrl" TagPrefix="uc" %>
<asp:Panel ID="PanelWait" runat="server"><uc:WaitPanelCtrl ID="WaitPanelCtrl1" runat="server" /></asp:Panel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
  <ContentTemplate>
    <input type="button" id="RefreshTrigger" runat="server" style="display:none" onserverclick="RefreshTrigger_Click" />
    <input type="button" id="CancelTrigger" runat="server" style="display:none" onserverclick="CancelTrigger_Click" />
    <div id="Div_ajax" runat="server">
      <asp:Panel ID="PanelPreview" runat="server" Visible="false">
        <table id="TablePreview" runat="server">
          <tr id="Tr1" runat="server"><td id="Td1" runat="server"><asp:CheckBox ID="CheckboxWrapText" runat="server" onclick="exp_previewManager.WrapText(this.checked);" /></td></tr>
          <tr id="Tr2" runat="server"><td id="Td2" runat="server"></td></tr>
          <tr id="Tr3" runat="server"><td id="Td3" runat="server">
            <asp:Label ID="LabelRecNumPreviewText" runat="server" /> <asp:Label ID="LabelRecNumPreview" runat="server" />
            <asp:Label ID="LabelRecNumAllText" runat="server" /> <asp:Label ID="LabelRecNumAll" runat="server" />
          </td></tr>
          <tr id="Tr4" runat="server"><td id="Td4" runat="server"></td></tr>
          <tr id="Tr5" runat="server"><td id="TD5" runat="server">
            <asp:Panel ID="divPreviewTable" runat="server"><asp:Literal ID="LiteralPreview" runat="server" /></asp:Panel>
            <asp:Panel ID="PanelOverlay" runat="server" style="display:none"><asp:Image ID="ImageActivityInd" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Please wait..." /></asp:Panel>
          </td></tr>
        </table>
        <asp:Label ID="LabelUnjoined" runat="server" Visible="false" Text="The report's tables are not all joined by relations: add the missing relations first." />
        <asp:Label ID="LabelError" runat="server" Visible="false" />
      </asp:Panel>
      <asp:Panel ID="PanelCancelled" runat="server" Visible="false"><asp:Label ID="Label3" runat="server" Text="The preview was cancelled." /></asp:Panel>
      <asp:Panel ID="PanelFatalError" runat="server" Visible="false"><asp:Label ID="LabelFatalError" runat="server" /></asp:Panel>
      <asp:Panel ID="PanelCF" runat="server" Visible="false"><asp:Label ID="LabelCFIsValid" runat="server" Text="The computed field is valid." /></asp:Panel>
    </div>
  </ContentTemplate>
</asp:UpdatePanel>
