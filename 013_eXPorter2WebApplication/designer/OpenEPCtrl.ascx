<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.OpenEPCtrl" %>
<%@ Register Src="~/controls/SelectEPCtrl.ascx" TagName="SelectEP" TagPrefix="uc" %>
<asp:Label ID="lblListOfEps" runat="server" Text="EPs of the dictionary" />
<uc:SelectEP ID="SelectEP1" runat="server" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonOpen" runat="server" Text="Open" OnClick="ButtonOpen_Click" />
