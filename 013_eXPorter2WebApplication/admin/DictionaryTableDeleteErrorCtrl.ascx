<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictionaryTableDeleteErrorCtrl" %>
<%@ Register Src="~/controls/DictDependencyList.ascx" TagName="DictDependencyList" TagPrefix="uc" %>
<asp:Label ID="lblCreateDict" runat="server" Text="The dictionary can't be deleted" />
<asp:Panel ID="pnlCreateDict" runat="server">
<uc:DictDependencyList ID="DictDependencyList1" runat="server" />
</asp:Panel>
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
