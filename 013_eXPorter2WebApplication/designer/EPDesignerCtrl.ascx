<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EPDesignerCtrl" %>
<%@ Register Src="~/controls/EPDesignerIconMenu.ascx" TagName="EPDesignerIconMenu" TagPrefix="uc" %>
<%@ Register Src="~/controls/ReportItem.ascx" TagName="ReportItem" TagPrefix="uc" %>
<asp:Literal ID="script_startValues" runat="server" />
<input type="hidden" id="scrollPosHiddenField" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
  <ContentTemplate>
    <table id="TableEPDesigner" runat="server">
      <tr id="Tr1" runat="server">
        <td id="Td1" runat="server">
          <uc:EPDesignerIconMenu ID="EPDesignerIconMenu1" runat="server" />
          <asp:LinkButton ID="LinkLastUsedLP" runat="server" OnClick="LinkLastUsedLP_Click" Text="Last used LP" />
        </td>
      </tr>
      <tr id="Tr2" runat="server">
        <td id="Td2" runat="server">
          <asp:Panel ID="pnlClassicView" runat="server">
            <asp:Panel ID="divTables" runat="server">
              <table><tr>
                <td id="TDReportItems" runat="server">
                  <asp:Label ID="LabelNoDictionary" runat="server" Visible="false" />
                  <asp:Repeater ID="RepeaterItems" runat="server">
                    <ItemTemplate>
                      <uc:ReportItem ID="ReportItem1" runat="server" />
                    </ItemTemplate>
                  </asp:Repeater>
                </td>
              </tr></table>
            </asp:Panel>
          </asp:Panel>
        </td>
      </tr>
    </table>
    <asp:HiddenField ID="HFClickSequence" runat="server" />
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanelBottom" runat="server" UpdateMode="Conditional">
  <ContentTemplate>
    <table id="TableBottom" runat="server">
      <tr>
        <td>
          <asp:ImageButton ID="ButtonRelationships" runat="server" ToolTip="<%$ Resources:ButtonRelationships %>" OnClick="ButtonRelationships_Click" />
          <asp:ImageButton ID="ButtonSelectedCols" runat="server" ToolTip="<%$ Resources:ButtonSelectedCols %>" OnClick="ButtonSelectedCols_Click" />
          <asp:LinkButton ID="lnkColumnSearch" runat="server" OnClick="LinkColumnSearch_Click" />
          <asp:LinkButton ID="lnkVarSequence" runat="server" OnClick="LinkVarSequence_Click" />
          <asp:Button ID="ButtonCriteria" runat="server" OnClick="ButtonCriteria_Click" />
        </td>
      </tr>
      <tr>
        <td>
          <div id="DivBottomScroll" runat="server">
            <ex:EmptyGridView ID="GridViewRelations" runat="server" AutoGenerateColumns="false">
              <Columns>
                <asp:BoundField DataField="ARTtablePrimaryDesc" />
                <asp:BoundField DataField="ARTcolumnPrimaryDesc" />
                <asp:TemplateField><ItemTemplate><%# GetRelationTypeText((short)Eval("RelationType")) %></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="ARTtableSecondaryDesc" />
                <asp:BoundField DataField="ARTcolumnSecondaryDesc" />
                <asp:TemplateField><ItemTemplate><%# new string[] { "=", "&lt;&gt;", "&lt;=", "&gt;=", "&lt;", "&gt;" }[(short)Eval("Operator")] %></ItemTemplate></asp:TemplateField>
              </Columns>
            </ex:EmptyGridView>
            <ex:EmptyGridView ID="GridViewSelectedColumns" runat="server" AutoGenerateColumns="false">
              <Columns>
                <asp:BoundField DataField="TableDescription" />
                <asp:BoundField DataField="ColumnDescription" />
                <asp:BoundField DataField="DataType" />
                <asp:BoundField DataField="Output" />
                <asp:BoundField DataField="Criteria" HtmlEncode="false" />
                <asp:BoundField DataField="Sort" />
                <asp:BoundField DataField="GrFn" />
              </Columns>
            </ex:EmptyGridView>
          </div>
        </td>
      </tr>
    </table>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:Panel ID="PanelOverlayBottom" runat="server" style="display:none"><asp:Image ID="ImageActivityInd2" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Please wait..." /></asp:Panel>
<asp:Panel ID="PanelOverlay" runat="server" style="display:none"><asp:Image ID="ImageActivityIndOverlay" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Please wait..." /></asp:Panel>
