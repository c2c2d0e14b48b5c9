<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportLPStep2" MasterPageFile="~/eXPorter2Admin.Master" EnableEventValidation="false" %>
<%@ Register Src="~/admin/ImportLPStep2Ctrl.ascx" TagName="ImportLPStep2Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportLPStep2Ctrl ID="ImportLPStep2_1" runat="server" />
</asp:Content>
