<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ColumnCriteria" MasterPageFile="~/eXPorter2Designer.Master" Title="Criterion" %>
<%@ Register Src="~/designer/ColumnCriteria.ascx" TagName="ColumnCriteria" TagPrefix="uc" %>
<%@ Register Src="~/controls/MenuEPCriteriaCtrl.ascx" TagName="MenuEPCriteriaCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuEPCriteriaCtrl ID="MenuEPCriteriaCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ColumnCriteria ID="ColumnCriteria1" runat="server" />
</asp:Content>
