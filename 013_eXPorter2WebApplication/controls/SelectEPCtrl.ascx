<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SelectEP" %>
<asp:Label ID="lblSelectEPType" runat="server" Text="EP type:" />
<ex:eDropDownList ID="ddlSelectEPType" runat="server" EmptyItemValue="" />
<asp:Label ID="LblSearch" runat="server" Text="Search" />
<asp:TextBox ID="TextBoxSearch" runat="server" />
<input type="button" id="SearchTrigger" runat="server" value="Search" CausesValidation="false" onserverclick="SearchTrigger_Click" />
<asp:Label ID="LabelNoEPs" runat="server" Visible="false" Text="There are no EPs." />
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
  <ContentTemplate>
    <div id="div_Ajax" runat="server">
      <ex:RadioGridView ID="GridViewOpenEP" runat="server" AutoGenerateColumns="false" IDFieldName="IDReport" AllowSorting="true" OnRowCommand="GridViewEPs_RowCommand">
        <Columns>
          <asp:TemplateField HeaderText="EP name" SortExpression="EPName">
            <ItemTemplate><asp:LinkButton ID="LinkOpenEP" runat="server" CommandName="OpenEP" CommandArgument='<%# Eval("IDReport") %>' Text='<%# Eval("EPName") %>' /></ItemTemplate>
          </asp:TemplateField>
          <asp:BoundField DataField="EPTypeName" HeaderText="Type" SortExpression="EPTypeName" />
          <asp:BoundField DataField="DictName" HeaderText="Dictionary" SortExpression="DictName" />
          <asp:BoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" />
          <asp:BoundField DataField="DateCreated" HeaderText="Created" SortExpression="DateCreated" />
          <asp:BoundField DataField="DateModified" HeaderText="Modified" SortExpression="DateModified" />
        </Columns>
      </ex:RadioGridView>
      <ex:CheckBoxGridView ID="GridViewLPStep" runat="server" AutoGenerateColumns="false" IDFieldName="IDReport" AllowSorting="true" OnRowCommand="GridViewEPs_RowCommand">
        <Columns>
          <asp:TemplateField HeaderText="EP name" SortExpression="EPName">
            <ItemTemplate><asp:LinkButton ID="LinkOpenEP" runat="server" CommandName="OpenEP" CommandArgument='<%# Eval("IDReport") %>' Text='<%# Eval("EPName") %>' /></ItemTemplate>
          </asp:TemplateField>
          <asp:BoundField DataField="EPTypeName" HeaderText="Type" SortExpression="EPTypeName" />
          <asp:BoundField DataField="DictName" HeaderText="Dictionary" SortExpression="DictName" />
          <asp:BoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" />
        </Columns>
      </ex:CheckBoxGridView>
    </div>
  </ContentTemplate>
  <Triggers><asp:AsyncPostBackTrigger ControlID="SearchTrigger" /></Triggers>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
