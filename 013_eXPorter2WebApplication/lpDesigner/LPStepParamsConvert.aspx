<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParamsConvert" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/LPStepParamsConvertCtrl.ascx" TagName="LPStepParamsConvertCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPStepParamsConvertCtrl ID="LPStepParamsConvert1" runat="server" />
</asp:Content>
