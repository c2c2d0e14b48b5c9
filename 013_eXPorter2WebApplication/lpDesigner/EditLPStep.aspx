<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.EditLPStep" MasterPageFile="~/eXPorter2LPDesigner.Master" %>
<%@ Register Src="~/lpDesigner/EditLPStepCtrl.ascx" TagName="EditLPStepCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:EditLPStepCtrl ID="EditLPStep1" runat="server" />
</asp:Content>
