<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPsUsingEPCtrl" %>
<asp:Label ID="lblListOfLps" runat="server" Text="LPs that use this EP" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <div id="Div_ajax" runat="server">
      <ex:ArrowGridView ID="GridViewLPs" runat="server" AutoGenerateColumns="false" AllowSorting="true">
        <Columns>
          <asp:BoundField DataField="LPName" HeaderText="LP name" SortExpression="LPName" />
          <asp:BoundField DataField="LPTypeName" HeaderText="Type" SortExpression="LPTypeName" />
          <asp:BoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" />
          <asp:BoundField DataField="Description" HeaderText="Description" />
        </Columns>
      </ex:ArrowGridView>
    </div>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<asp:Button ID="ButtonCancel" runat="server" Text="Back" OnClick="ButtonCancel_Click" />
