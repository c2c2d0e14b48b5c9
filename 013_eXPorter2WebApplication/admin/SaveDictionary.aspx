<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SaveDictionary" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/SaveDictionaryExpCtrl.ascx" TagName="SaveDictionaryCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:SaveDictionaryCtrl ID="SaveDictionary1" runat="server" />
</asp:Content>
