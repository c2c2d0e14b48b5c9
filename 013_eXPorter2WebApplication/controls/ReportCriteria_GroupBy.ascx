<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.ReportCriteria_GroupBy" %>
<asp:Panel ID="PanelData" runat="server">
  <asp:Panel ID="Panel1" runat="server">
    <asp:Panel ID="PanelGridView" runat="server">
      <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
          <ex:CheckBoxGridView ID="GridViewGroupFunctions" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridViewGroupFunctions_RowDataBound">
            <Columns>
              <asp:BoundField DataField="TableDescription" />
              <asp:BoundField DataField="ColumnDescription" />
              <asp:BoundField DataField="DataType" />
              <asp:TemplateField>
                <ItemTemplate>
                  <asp:DropDownList ID="DDLFunctions" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="" /></asp:DropDownList>
                </ItemTemplate>
              </asp:TemplateField>
            </Columns>
          </ex:CheckBoxGridView>
        </ContentTemplate>
      </asp:UpdatePanel>
      <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
      <flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
    </asp:Panel>
    <asp:Button ID="ButtonUp" runat="server" Text="Up" OnClick="ButtonUp_Click" />
    <asp:Button ID="ButtonDown" runat="server" Text="Down" OnClick="ButtonDown_Click" />
  </asp:Panel>
</asp:Panel>
<asp:Panel ID="PanelMessage" runat="server" Visible="false">
  <asp:Label ID="Label1" runat="server" Text="These columns cannot be grouped (boolean or binary):" />
  <asp:Repeater ID="RepeaterWrongColumns" runat="server"><ItemTemplate><%# Server.HtmlEncode(Eval("displayName") as string) %><br /></ItemTemplate></asp:Repeater>
  <asp:Label ID="Label2" runat="server" Text="Exclude them in the Columns tab to use grouping." />
</asp:Panel>
