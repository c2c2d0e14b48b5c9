<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictionaryColumnCriteria" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/DictionaryColumnCriteria.ascx" TagName="DictionaryColumnCriteriaCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DictionaryColumnCriteriaCtrl ID="DictionaryColumnCriteria1" runat="server" />
</asp:Content>
