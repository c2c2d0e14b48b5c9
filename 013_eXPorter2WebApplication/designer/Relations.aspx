<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.Relations" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/RelationsCtrl.ascx" TagName="RelationsCtrl" TagPrefix="uc" %>
<%@ Register Src="~/controls/MenuEPRelationsCtrl.ascx" TagName="MenuEPRelationsCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server">
<uc:MenuEPRelationsCtrl ID="MenuEPRelationsCtrl1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:RelationsCtrl ID="Relations1" runat="server" />
</asp:Content>
