<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictionaryTable" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/DictionaryTable.ascx" TagName="DictionaryTable" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DictionaryTable ID="DictionaryTable1" runat="server" />
</asp:Content>
