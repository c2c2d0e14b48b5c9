<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPDesigner" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/LPDesignerCtrl.ascx" TagName="LPDesignerCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPDesignerCtrl ID="LPDesigner1" runat="server" />
</asp:Content>
