<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictionaryCriteria" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/DictionaryCriteria.ascx" TagName="DictionaryCriteriaCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DictionaryCriteriaCtrl ID="DictionaryCriteria1" runat="server" />
</asp:Content>
