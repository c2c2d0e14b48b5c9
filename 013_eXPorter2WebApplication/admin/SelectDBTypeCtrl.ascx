<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SelectDBTypeCtrl" %>
<asp:Label ID="lblSelectDriverName" runat="server" Text="Database type" />
<asp:Label ID="LabelHeadUnknown" runat="server" Text="The database type of this DSN was not recognised: choose it." />
<asp:Label ID="LabelHeadFound" runat="server" Text="The database type of this DSN was recognised; change it if it is wrong." />
<asp:Label ID="LabelDriverName" runat="server" Text="Database type:" />
<ex:bDropDownList ID="DDLDriverName" runat="server" />
<asp:Label ID="LabelNoteFound" runat="server" />
<asp:CheckBox ID="ChkClearTablesColumnsCache" runat="server" Text="Read the tables and columns again (clear the stored list)" />
<asp:Image ID="imgInfoHelp" runat="server" Visible="false" />
<asp:LinkButton ID="LinkButtonChangeDSN" runat="server" Text="Change DSN" Visible="false" OnClick="LinkButtonChangeDSN_Click" />
<asp:LinkButton ID="LinkButtonChangeCredentials" runat="server" Text="Change credentials" Visible="false" OnClick="LinkButtonChangeCredentials_Click" />
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
<asp:Button ID="ButtonNext" runat="server" Text="Next" OnClick="ButtonNext_Click" />
