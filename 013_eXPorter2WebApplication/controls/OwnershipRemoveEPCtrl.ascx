<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.OwnershipRemoveEPCtrl" %>
<asp:Image ID="ImageWarning" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Warning" />
<asp:Label ID="LabelDependency1" runat="server" Text="{1}, who no longer owns the EP {0}, keeps the rights to it, as these LPs and dashboards of {1} use it:" />
<asp:GridView ID="GridViewDep" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="ObjectType" HeaderText="Type" /><asp:BoundField DataField="Name" HeaderText="Name" /></Columns></asp:GridView>
