<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.OwnershipRemoveDictCtrl" %>
<asp:Image ID="ImageWarning" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Warning" />
<asp:Label ID="LabelDependency1" runat="server" Text="{1}, who no longer owns the dictionary {0}, loses the rights to it; these EPs of {1} use it:" />
<asp:GridView ID="GridViewDep" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="EPName" HeaderText="EP" /></Columns></asp:GridView>
