<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParamsPrintExcel" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/LPStepParamsPrintExcel.ascx" TagName="LPStepParamsPrintExcelCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPStepParamsPrintExcelCtrl ID="LPStepParamsPrintExcel1" runat="server" />
</asp:Content>
