<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.RuntimeVariableValueList" %>
<%@ Register Src="~/controls/RuntimeVariableValue.ascx" TagName="RuntimeVariableValue" TagPrefix="uc" %>
<table id="TableMain" runat="server">
<tr><td><asp:Label ID="Label123" runat="server" Text="Runtime variables of" />
<asp:Label ID="LabelTitle0" runat="server" Text="LP" /> <asp:Label ID="LabelTitleLPName" runat="server" /><asp:Label ID="LabelTitle1" runat="server" Text="," />
<asp:Label ID="LabelTitle2" runat="server" Text="EP" /> <asp:Label ID="LabelTitleEPName" runat="server" />
<asp:Label ID="LabelTitle3" runat="server" Text="of dictionary" /> <asp:Label ID="LabelTitleDictName" runat="server" />
<asp:Label ID="LabelTitle4" runat="server" Text="step" /> <asp:Label ID="LabelTitleStepNumber" runat="server" /></td></tr>
<tr><td>
<asp:Repeater ID="RepeaterRuntimeVariables" runat="server" OnItemCreated="RepeaterRuntimeVariables_ItemCreated">
<ItemTemplate>
<uc:RuntimeVariableValue ID="RuntimeVariableValue1" runat="server" />
</ItemTemplate>
</asp:Repeater>
</td></tr>
</table>
