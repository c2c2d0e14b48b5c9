<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.EditDrilldown" MasterPageFile="~/eXPorter2Drilldown.master" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server"></asp:Content>
