<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ProcessListCtrl" %>
<asp:Label ID="lblProcessList" runat="server" Text="User processes (select one and Edit, or click its name)" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <div id="div_Ajax" runat="server">
      <ex:RadioGridView ID="GridViewSysProc" runat="server" AutoGenerateColumns="false" AllowSorting="true" IDFieldName="IDProcess" groupName="Process" OnRowCommand="GridViewSysProc_RowCommand">
        <Columns>
          <asp:TemplateField HeaderText="Process" SortExpression="Name">
            <ItemTemplate><asp:LinkButton ID="LinkSelectSysProc" runat="server" CommandName="SelectSysProc" CommandArgument='<%# Eval("IDProcess") %>' Text='<%# Eval("Name") %>' /></ItemTemplate>
          </asp:TemplateField>
          <asp:BoundField DataField="CreatorName" HeaderText="Created by" SortExpression="CreatorName" />
        </Columns>
      </ex:RadioGridView>
    </div>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:Button ID="ButtonCancel" runat="server" Text="Back" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonEdit" runat="server" Text="Edit" OnClick="ButtonEdit_Click" />
<asp:Button ID="ButtonAdd" runat="server" Text="Add" OnClick="ButtonAdd_Click" />
