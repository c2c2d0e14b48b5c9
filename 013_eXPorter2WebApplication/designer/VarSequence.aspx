<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.VarSequence" MasterPageFile="~/eXPorter2Designer.Master" Title="Variable sequence" %>
<%@ Register Src="~/designer/VarSequenceCtrl.ascx" TagName="VarSequenceCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:VarSequenceCtrl ID="VarSequence1" runat="server" />
</asp:Content>
