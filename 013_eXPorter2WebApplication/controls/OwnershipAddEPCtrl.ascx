<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.OwnershipAddEPCtrl" %>
<asp:Image ID="ImageWarning" runat="server" ImageUrl="~/images/blank.gif" AlternateText="Warning" />
<asp:Label ID="LabelDependency1" runat="server" Text="The new owner of the EP {0} is given these dictionaries:" />
<asp:GridView ID="GridViewDep" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="DictName" HeaderText="Dictionary" /></Columns></asp:GridView>
