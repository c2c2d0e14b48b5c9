<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OpenViewCtrl" %>
<asp:Panel ID="PanelOpenView" runat="server">
  <asp:Label ID="lblListOfViews" runat="server" Text="Views of the dictionary" />
  <asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
      <ex:RadioGridView ID="GridViewViews" runat="server" AutoGenerateColumns="false" AllowSorting="true" IDFieldName="ViewName" EmptyDataText="There are no views in this dictionary." OnRowCommand="GridViewViews_RowCommand">
        <Columns>
          <asp:TemplateField HeaderText="View" SortExpression="ViewName"><ItemTemplate><asp:LinkButton ID="LinkOpenView" runat="server" CommandName="OpenView" CommandArgument='<%# Eval("ViewName") %>' Text='<%# Eval("ViewName") %>' /></ItemTemplate></asp:TemplateField>
          <asp:BoundField DataField="CreatorName" HeaderText="Owner" SortExpression="CreatorName" />
        </Columns>
      </ex:RadioGridView>
    </ContentTemplate>
  </asp:UpdatePanel>
  <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
  <flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
  <asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
  <asp:Button ID="ButtonOpen" runat="server" Text="Open" OnClick="ButtonOpen_Click" />
</asp:Panel>
