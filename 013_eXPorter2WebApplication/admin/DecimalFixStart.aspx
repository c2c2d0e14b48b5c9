<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DecimalFixStart" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/DecimalFixStartCtrl.ascx" TagName="DecimalFixStartCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DecimalFixStartCtrl ID="DecimalFixStart1" runat="server" />
</asp:Content>
