<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ExpiryInfoCtrl" %>
<asp:Label ID="lblTitle1" runat="server" Text="Trial licence" />
<asp:Label ID="Label1" runat="server" Text="Days remaining in the trial:" />
<asp:Label ID="LabelDays" runat="server" />
<asp:Label ID="Label3" runat="server" Text="A licence key can be entered from the Licence link." />
<asp:Button ID="ButtonContinue" runat="server" OnClick="ButtonContinue_Click" Text="Continue" />
