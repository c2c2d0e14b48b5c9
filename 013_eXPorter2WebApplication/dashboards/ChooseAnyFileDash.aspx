<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ChooseAnyFileDash" MasterPageFile="~/eXPorter2Dashboard.master" %>
<%@ Register Src="~/dashboards/ChooseAnyFileDashCtrl.ascx" TagName="ChooseAnyFileDashCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:ChooseAnyFileDashCtrl ID="ChooseAnyFileDash1" runat="server" />
</asp:Content>
