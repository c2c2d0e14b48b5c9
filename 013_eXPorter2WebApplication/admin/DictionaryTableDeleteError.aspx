<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictionaryTableDeleteError" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/DictionaryTableDeleteErrorCtrl.ascx" TagName="DictionaryTableDeleteErrorCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DictionaryTableDeleteErrorCtrl ID="DictionaryTableDeleteError1" runat="server" />
</asp:Content>
