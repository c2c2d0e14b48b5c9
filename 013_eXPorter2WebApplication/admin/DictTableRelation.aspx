<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictTableRelation" MasterPageFile="~/eXPorter2Admin.Master" %>
<%@ Register Src="~/admin/DictTableRelationCtrl.ascx" TagName="DictTableRelationCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:DictTableRelationCtrl ID="DictTableRelation1" runat="server" />
</asp:Content>
