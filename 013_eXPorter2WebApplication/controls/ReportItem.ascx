<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.ReportItem" %>
<input type="hidden" id="scrollPosHiddenField" runat="server" />
<table id="TableItem" runat="server" class="ReportItem">
  <tr>
    <td><ex:eLabel ID="LabelName" runat="server" /></td>
    <td><asp:Button ID="ButtonRemove" runat="server" Text="X" ToolTip="Remove table" OnClick="ButtonRemove_Click" /></td>
  </tr>
  <tr>
    <td colspan="2">
      <asp:UpdatePanel ID="UpdatePanelReportItem" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
          <asp:Panel ID="PanelItem" runat="server">
            <ex:CheckBoxGridView ID="GridViewColumns" runat="server" AutoGenerateColumns="false"
                OnRowEditing="GridViewColumns_RowEditing" OnRowCancelingEdit="GridViewColumns_RowCancelingEdit"
                OnRowUpdating="GridViewColumns_RowUpdating" OnRowDataBound="GridViewColumns_RowDataBound">
              <Columns>
                <asp:TemplateField>
                  <ItemTemplate>
                    <asp:Label ID="LabelColumn" runat="server" Text='<%# Eval("Description") %>' />
                  </ItemTemplate>
                  <EditItemTemplate>
                    <asp:TextBox ID="TextBoxColumn" runat="server" Text='<%# Eval("Description") %>' />
                  </EditItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="true" EditText="Rename" />
              </Columns>
            </ex:CheckBoxGridView>
          </asp:Panel>
        </ContentTemplate>
      </asp:UpdatePanel>
      <asp:UpdateProgress ID="UpdateProgressReportItem" runat="server" AssociatedUpdatePanelID="UpdatePanelReportItem"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
      <flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtenderReportItem" runat="server" TargetControlID="UpdateProgressReportItem" />
    </td>
  </tr>
</table>
