<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.SchedulesSelectLPCtrl" %>
<%@ Register Src="~/controls/SelectLP.ascx" TagName="SelectLP" TagPrefix="uc" %>
<asp:Label ID="lblListOfLps" runat="server" Text="Choose the LP whose scheduled runs you want to list." />
<uc:SelectLP ID="SelectLP1" runat="server" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonSelect" runat="server" Text="Select" OnClick="ButtonSelect_Click" />
