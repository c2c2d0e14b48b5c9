<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.ReportCriteria_CriteriaBasic" %>
<asp:LinkButton ID="LinkButtonAdvView" runat="server" OnClick="LinkButtonAdvView_Click" Text="Advanced view" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <asp:Panel ID="PanelAjax" runat="server">
      <ex:CheckBoxGridView ID="GridViewCriterias" runat="server" AutoGenerateColumns="false">
        <Columns>
          <asp:BoundField DataField="AndOr" />
          <asp:BoundField DataField="TableDescription" />
          <asp:BoundField DataField="ColumnDescription" />
          <asp:BoundField DataField="Operation" />
          <asp:BoundField DataField="Criteria" />
        </Columns>
      </ex:CheckBoxGridView>
    </asp:Panel>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<asp:Button ID="ButtonUp" runat="server" OnClick="ButtonUp_Click" />
<asp:Button ID="ButtonDown" runat="server" OnClick="ButtonDown_Click" />
<asp:Button ID="ButtonEdit" runat="server" OnClick="ButtonEdit_Click" />
<asp:Button ID="ButtonAdd" runat="server" OnClick="ButtonAdd_Click" />
<asp:Button ID="ButtonRemove" runat="server" OnClick="ButtonRemove_Click" />
