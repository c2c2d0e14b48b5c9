<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SelectLP" %>
<asp:Label ID="lblSelectLPType" runat="server" Text="LP type:" />
<ex:eDropDownList ID="ddlSelectLPType" runat="server" EmptyItemValue="" />
<asp:Label ID="LblSearch" runat="server" />
<asp:TextBox ID="TextBoxSearch" runat="server" />
<asp:Label ID="LabelNoLPs" runat="server" Visible="false" Text="There are no LPs." />
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
  <ContentTemplate>
    <input type="button" id="SearchTrigger" runat="server" value="Search" onserverclick="SearchTrigger_Click" />
    <div id="div_Ajax" runat="server">
      <ex:RadioGridView ID="GridViewOpenLP" runat="server" AutoGenerateColumns="false" IDFieldName="LPName" AllowSorting="true" OnRowCommand="GridViewOpenLP_RowCommand">
        <Columns>
          <asp:TemplateField HeaderText="LP name" SortExpression="LPName">
            <ItemTemplate><asp:LinkButton ID="LinkOpenLP" runat="server" CommandName="OpenLP" CommandArgument='<%# Eval("LPName") %>' Text='<%# Eval("LPName") %>' /></ItemTemplate>
          </asp:TemplateField>
          <asp:BoundField DataField="LPTypeName" HeaderText="Type" SortExpression="LPTypeName" />
          <asp:BoundField DataField="DateCreated" HeaderText="Created" SortExpression="DateCreated" />
          <asp:BoundField DataField="DateModified" HeaderText="Modified" SortExpression="DateModified" />
          <asp:BoundField DataField="Description" HeaderText="Description" />
          <asp:BoundField DataField="Owner" HeaderText="Owner" SortExpression="Owner" />
        </Columns>
      </ex:RadioGridView>
    </div>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
