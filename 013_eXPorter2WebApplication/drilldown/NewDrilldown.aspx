<%@ Page Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.NewDrilldown" MasterPageFile="~/eXPorter2Drilldown.master" %>
<asp:Content ContentPlaceHolderID="cphContent" runat="server"></asp:Content>
