<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DefaultDictCtrl" %>
<asp:Label ID="lblChangeDefDict" runat="server" Text="Change the dictionary you design reports over" />
<asp:Label ID="lblSelectDictionary" runat="server" Text="Dictionary" />
<ex:bDropDownList ID="ddlDictionary" runat="server" />
<asp:Button ID="ButtonClose" runat="server" Text="Close" OnClick="ButtonClose_Click" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
