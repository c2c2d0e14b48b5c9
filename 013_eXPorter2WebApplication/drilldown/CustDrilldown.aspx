<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.CustDrilldown" MasterPageFile="~/eXPorter2Drilldown.master" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server"></asp:Content>
