<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EPListCtrl" %>
<asp:Label ID="lblSelectTables" runat="server" Text="EPs" />
<asp:Label ID="lblNoOfRows" runat="server" Text="Rows per page:" />
<ex:bDropDownList ID="ddlNoRows" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlNoRows_SelectedIndexChanged">
  <asp:ListItem Value="0" Text="All" />
  <asp:ListItem Value="10" Text="10" />
  <asp:ListItem Value="15" Text="15" />
  <asp:ListItem Value="25" Text="25" />
  <asp:ListItem Value="50" Text="50" />
  <asp:ListItem Value="100" Text="100" />
</ex:bDropDownList>
<asp:Label ID="lblSelectEPType" runat="server" Text="EP type:" />
<ex:eDropDownList ID="ddlSelectEPType" runat="server" EmptyItemValue="" />
<asp:Label ID="LblSearch" runat="server" />
<asp:TextBox ID="TextBoxSearch" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
  <ContentTemplate>
    <input type="button" id="SearchTrigger" runat="server" value="Search" onserverclick="SearchTrigger_Click" />
    <div id="div_Ajax" runat="server">
      <ex:ArrowGridView ID="GridViewEPs" runat="server" AutoGenerateColumns="false" AllowSorting="true" OnRowCommand="GridViewEPs_RowCommand">
        <Columns>
          <asp:TemplateField HeaderText="EP name" SortExpression="EPName">
            <ItemTemplate><asp:LinkButton ID="LinkEPDetails" runat="server" CommandName="EPDetails" CommandArgument='<%# Eval("IDReport") %>' Text='<%# Eval("EPName") %>' /></ItemTemplate>
          </asp:TemplateField>
          <asp:BoundField DataField="DictName" HeaderText="Dictionary" SortExpression="DictName" />
          <asp:BoundField DataField="HasRuntimeVars" HeaderText="Runtime variables" SortExpression="HasRuntimeVars" />
          <asp:BoundField DataField="EPTypeName" HeaderText="Type" SortExpression="EPTypeName" />
          <asp:BoundField DataField="DateLastRun" HeaderText="Last run" SortExpression="DateLastRun" />
        </Columns>
      </ex:ArrowGridView>
    </div>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<asp:UpdatePanel ID="UpdatePanelColumns" runat="server">
  <ContentTemplate>
    <asp:LinkButton ID="LinkButtonSelectColumns" runat="server" OnClick="LinkButtonSelectColumns_Click" Text="Columns" />
    <asp:Label ID="lblSortResult" runat="server" />
    <div id="div_AjaxColumns" runat="server">
      <asp:Panel ID="PanelColumns" runat="server" Visible="false">
        <asp:CheckBoxList ID="ChkListColumns" runat="server" />
        <asp:LinkButton ID="LinkButtonSave" runat="server" OnClick="LinkButtonSave_Click" Text="Save" />
        <asp:LinkButton ID="LinkButtonCancel" runat="server" OnClick="LinkButtonCancel_Click" Text="Cancel" />
      </asp:Panel>
    </div>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgressColumns" runat="server" AssociatedUpdatePanelID="UpdatePanelColumns"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtenderColumns" runat="server" TargetControlID="UpdateProgressColumns" />
