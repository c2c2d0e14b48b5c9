<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuEPAddTableViewCtrl" %>
<asp:Image ID="imgArrow" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" />
<asp:LinkButton ID="LinkButtonDefDict" runat="server" OnClick="LinkButtonDefDict_Click" Text="Default dictionary" />
<asp:LinkButton ID="LinkButtonTableEnquiry" runat="server" OnClick="LinkButtonTableEnquiry_Click" Text="Table enquiry" />
<asp:LinkButton ID="LinkButtonPropose" runat="server" OnClick="LinkButtonPropose_Click" Text="Propose tables" />
