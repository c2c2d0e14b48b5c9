<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OpenLPCtrl" %>
<%@ Register Src="~/controls/SelectLP.ascx" TagName="SelectLP" TagPrefix="uc" %>
<asp:Label ID="lblListOfLps" runat="server" Text="Choose the LP to open" />
<uc:SelectLP ID="SelectLP1" runat="server" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" CausesValidation="false" />
<asp:Button ID="ButtonOpen" runat="server" Text="Open" OnClick="ButtonOpen_Click" />
