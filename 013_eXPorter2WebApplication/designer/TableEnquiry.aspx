<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.TableEnquiry" MasterPageFile="~/eXPorter2Designer.Master" %>
<%@ Register Src="~/designer/TableEnquiryCtrl.ascx" TagName="TableEnquiryCtrl" TagPrefix="uc" %>
<asp:Content ContentPlaceHolderID="cphMenu" runat="server"></asp:Content>
<asp:Content ContentPlaceHolderID="cphContent" runat="server">
<uc:TableEnquiryCtrl ID="TableEnquiry1" runat="server" />
</asp:Content>
