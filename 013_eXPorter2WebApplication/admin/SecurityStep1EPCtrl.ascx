<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SecurityStep1EPCtrl" %>
<%@ Register Src="~/controls/SecurityStep1Ctrl.ascx" TagName="SecurityStep1Ctrl" TagPrefix="uc" %>
<h3>EP security</h3>
<uc:SecurityStep1Ctrl ID="SecurityStep1Ctrl1" runat="server" />
<ul>
<li><a href="SecurityStep2EP.aspx?type=0&amp;groupName=">By user</a></li>
<li><a href="SecurityStep2ObjEP.aspx?type=1&amp;groupName=">By EP</a></li>
</ul>
<asp:GridView ID="GridViewGroups" runat="server" AutoGenerateColumns="false" DataSourceID="odsGroups" EmptyDataText="There are no user groups.">
<Columns><asp:TemplateField HeaderText="By user group"><ItemTemplate><a href='SecurityStep3EPGroup.aspx?type=0&amp;groupName=<%# HttpUtility.UrlEncode((string)Eval("UsergroupName")) %>'><%# HttpUtility.HtmlEncode((string)Eval("UsergroupName")) %></a></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:ObjectDataSource ID="odsGroups" runat="server" TypeName="eXPorter2DataAccess.CManagerUsers" SelectMethod="GetUsergroups" />
