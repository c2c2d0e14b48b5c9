<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuEPRelationsCtrl" %>
<asp:Image ID="imgArrow" runat="server" ImageUrl="~/images/blank.gif" AlternateText="" />
<asp:LinkButton ID="LinkButtonAddTables" runat="server" OnClick="LinkButtonAddTables_Click" Text="Add/Remove Tables" />
<asp:LinkButton ID="LinkButtonPropose" runat="server" OnClick="LinkButtonPropose_Click" Text="Suggest relations" />
