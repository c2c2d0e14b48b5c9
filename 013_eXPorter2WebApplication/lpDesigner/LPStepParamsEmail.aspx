<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPStepParamsEmail" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/LPStepParamsEmailCtrl.ascx" TagName="LPStepParamsEmailCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:LPStepParamsEmailCtrl ID="LPStepParamsEmail1" runat="server" />
</asp:Content>
