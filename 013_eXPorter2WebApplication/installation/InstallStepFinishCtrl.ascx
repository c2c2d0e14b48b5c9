<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.InstallStepFinishCtrl" %>
<table ID="TableMain" runat="server"><tr><td></td></tr></table>
<asp:Label ID="LabelTitleSuccess" runat="server" Text="The installation has finished." />
<asp:Label ID="LabelTitleFailure" runat="server" Visible="false" Text="The installation has failed." />
<asp:Label ID="LabelSuccess" runat="server" Text="Press Finish to log in." />
<asp:Label ID="LabelFailure" runat="server" Visible="false" Text="Error: {0}" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" Visible="false" Text="Back" />
<asp:Button ID="ButtonFinish" runat="server" Text="Finish" />
