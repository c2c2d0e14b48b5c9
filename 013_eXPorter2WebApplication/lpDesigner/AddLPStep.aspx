<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.AddLPStep" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/AddLPStepCtrl.ascx" TagName="AddLPStepCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:AddLPStepCtrl ID="AddLPStep1" runat="server" />
</asp:Content>
