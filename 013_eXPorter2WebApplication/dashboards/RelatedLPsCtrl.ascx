<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.RelatedLPsCtrl" %>
<table id="TableMain" runat="server">
  <tr><td><asp:Label ID="lblSubTitle" runat="server" Text="LPs run with the dashboard" /></td></tr>
  <tr><td>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
      <ContentTemplate>
        <asp:Panel ID="Panel1" runat="server">
          <asp:Label ID="lblPrimarySchema" runat="server" Text="Dashboard:" /> <asp:Label ID="LabelDashboardName" runat="server" />
          <asp:Label ID="lblLPName" runat="server" Text="LP:" />
          <ex:bDropDownList ID="ddlLPNames" runat="server" />
          <asp:Button ID="ButtonAdd" runat="server" Text="Add" OnClick="ButtonAdd_Click" />
          <ex:RadioGridView ID="GridViewLPs" runat="server" AutoGenerateColumns="false" IDFieldName="LPName">
            <Columns>
              <asp:BoundField DataField="LPName" HeaderText="LP" />
            </Columns>
          </ex:RadioGridView>
          <asp:Button ID="ButtonUp" runat="server" Text="Up" OnClick="ButtonUp_Click" />
          <asp:Button ID="ButtonDown" runat="server" Text="Down" OnClick="ButtonDown_Click" />
          <asp:Button ID="ButtonRemove" runat="server" Text="Remove" OnClick="ButtonRemove_Click" />
        </asp:Panel>
        <asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
        <asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
      </ContentTemplate>
    </asp:UpdatePanel>
  </td></tr>
</table>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
