<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LoggedInUsersCtrl" %>
<asp:Label ID="lblTitle" runat="server" Text="Users logged in now" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<ex:ArrowGridView ID="GridViewUsers" runat="server" AutoGenerateColumns="false" AllowSorting="true" AllowPaging="true" PageSize="15">
<Columns>
<ex:eBoundField DataField="UserName" HeaderText="User name" SortExpression="UserName" />
<ex:eBoundField DataField="UserFullName" HeaderText="Full name" SortExpression="UserFullName" />
<ex:eBoundField DataField="DateTimeCreated" HeaderText="Logged in at" SortExpression="DateTimeCreated" />
<ex:eBoundField DataField="LoginTimeDuration" HeaderText="Minutes logged in" SortExpression="LoginTimeDuration" />
</Columns>
</ex:ArrowGridView>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<asp:Button ID="ButtonClose" runat="server" OnClick="ButtonClose_Click" Text="Close" />
