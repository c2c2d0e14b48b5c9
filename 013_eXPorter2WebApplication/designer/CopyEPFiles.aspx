<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.CopyEPFiles" MasterPageFile="~/eXPorter2Designer.Master" Title="Copy EP files" %>
<%@ Register Src="~/designer/CopyEPFilesCtrl.ascx" TagName="CopyEPFilesCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:CopyEPFilesCtrl ID="CopyEPFiles1" runat="server" />
</asp:Content>
