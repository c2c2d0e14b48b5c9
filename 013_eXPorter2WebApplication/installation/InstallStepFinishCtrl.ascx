<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.InstallStepFinishCtrl" %>
<table ID="TableMain" runat="server"><tr><td></td></tr></table>
<asp:Label ID="LabelTitleSuccess" runat="server" />
<asp:Label ID="LabelTitleFailure" runat="server" />
<asp:Label ID="LabelSuccess" runat="server" />
<asp:Label ID="LabelFailure" runat="server" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" Text="Back" />
<asp:Button ID="ButtonFinish" runat="server" Text="Finish" />
