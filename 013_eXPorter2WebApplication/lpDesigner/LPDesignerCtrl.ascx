<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPDesignerCtrl" %>
<%@ Register Src="~/controls/LPDesignerIconMenu.ascx" TagName="LPDesignerIconMenu" TagPrefix="uc" %>
<table id="TableLPDesigner" runat="server">
  <tr><td><uc:LPDesignerIconMenu ID="LPDesignerIconMenu1" runat="server" /></td></tr>
</table>
<asp:Panel ID="PanelLPDesigner" runat="server">
  <asp:Label ID="lblStepsInLP" runat="server" Text="Steps in the LP" />
  <ex:CheckBoxGridView ID="ChkGridViewSteps" runat="server" AutoGenerateColumns="false" IDFieldName="StepIndex" OnRowCommand="GridViewSteps_RowCommand">
    <Columns>
      <asp:TemplateField HeaderText="Step">
        <ItemTemplate><%# (int)Eval("StepIndex") + 1 %></ItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="Step name">
        <ItemTemplate><asp:LinkButton ID="LinkEditStep" runat="server" CommandName="EditStep" CommandArgument='<%# Eval("StepIndex") %>' Text='<%# Eval("LPLineName") %>' /></ItemTemplate>
      </asp:TemplateField>
      <asp:BoundField DataField="LPLineType" HeaderText="Type" />
      <asp:BoundField DataField="Branching" HeaderText="Branching" />
      <asp:TemplateField>
        <ItemTemplate><asp:LinkButton ID="LinkOpenEP" runat="server" CommandName="OpenEP" CommandArgument='<%# Eval("StepIndex") %>' Text="Open EP" Visible='<%# (bool)Eval("IsEP") %>' /></ItemTemplate>
      </asp:TemplateField>
    </Columns>
  </ex:CheckBoxGridView>
  <asp:Button ID="ButtonUp10" runat="server" Text="Up 10" OnClick="ButtonUp10_Click" />
  <asp:Button ID="ButtonUp" runat="server" Text="Up" OnClick="ButtonUp_Click" />
  <asp:Button ID="ButtonDown" runat="server" Text="Down" OnClick="ButtonDown_Click" />
  <asp:Button ID="ButtonDown10" runat="server" Text="Down 10" OnClick="ButtonDown10_Click" />
  <asp:Button ID="ButtonAdd" runat="server" Text="Add" OnClick="ButtonAdd_Click" />
  <asp:Button ID="ButtonRemove" runat="server" Text="Remove" OnClick="ButtonRemove_Click" />
  <asp:Panel ID="pnlLPIsAltered" runat="server" Visible="false">The LP has changed: save it to keep the changes.</asp:Panel>
</asp:Panel>
