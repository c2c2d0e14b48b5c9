<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParams" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/LPStepParamsCtrl.ascx" TagName="LPStepParamsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPStepParamsCtrl ID="LPStepParams1" runat="server" />
</asp:Content>
