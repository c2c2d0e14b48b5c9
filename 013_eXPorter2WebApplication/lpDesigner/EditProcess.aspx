<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EditProcess" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/EditProcessCtrl.ascx" TagName="EditProcessCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:EditProcessCtrl ID="EditProcess1" runat="server" />
</asp:Content>
