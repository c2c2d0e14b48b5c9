<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SaveReportDepCtrl" %>
<%@ Register Src="~/controls/DictDependencyList.ascx" TagName="DictDependencyList" TagPrefix="uc" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <asp:Label ID="lblCreateDict" runat="server" Text="The report was saved." />
    <asp:Panel ID="pnlCreateDict" runat="server">
      <asp:Label ID="LabelTitle" runat="server" Text="Objects that depend on the report:" />
      <uc:DictDependencyList ID="DictDependencyList1" runat="server" />
    </asp:Panel>
    <asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
    <asp:Button ID="ButtonRepair" runat="server" Text="Repair" OnClick="ButtonRepair_Click" />
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
