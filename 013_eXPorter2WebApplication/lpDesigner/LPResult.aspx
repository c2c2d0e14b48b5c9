<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPResult" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/controls/MenuLPRun.ascx" TagName="MenuLPRun" TagPrefix="uc" %>
<%@ Register Src="~/lpDesigner/LPResultCtrl.ascx" TagName="LPResultCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuLPRun ID="MenuLPRunCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPResultCtrl ID="LPResult1" runat="server" />
</asp:Content>
