<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportEPStep3" MasterPageFile="~/eXPorter2Admin.Master" EnableEventValidation="false" %>
<%@ Register Src="~/admin/ImportEPStep3Ctrl.ascx" TagName="ImportEPStep3Ctrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ImportEPStep3Ctrl ID="ImportEPStep3_1" runat="server" />
</asp:Content>
