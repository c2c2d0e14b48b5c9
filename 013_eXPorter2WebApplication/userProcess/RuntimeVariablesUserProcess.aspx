<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.RuntimeVariablesUserProcess" MasterPageFile="~/eXPorter2UserProcess.Master" %>
<%@ Register Src="~/userProcess/RuntimeVariablesUserProcessCtrl.ascx" TagName="RuntimeVariablesUserProcessCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:RuntimeVariablesUserProcessCtrl ID="RuntimeVariablesUserProcess1" runat="server" />
</asp:Content>
