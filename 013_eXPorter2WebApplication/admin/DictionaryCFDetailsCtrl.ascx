<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.DictionaryCFDetailsCtrl" %>
<asp:HiddenField ID="HiddenFieldItems" runat="server" />
<asp:Panel ID="PanelCriteria" runat="server">
<asp:Label ID="lblTitle" runat="server" Text="Computed field" />
<table>
<tr><td><asp:Label ID="lbltableName" runat="server" Text="Table" /></td><td><ex:bDropDownList ID="ddlTableName" runat="server" onchange="exp_dictCFDetails.TableOnChange();" />
<ajaxToolkit:ListSearchExtender ID="ListSearchExtender3" runat="server" TargetControlID="ddlTableName" /></td></tr>
<tr><td><asp:Label ID="Label1" runat="server" Text="Column" /></td><td><select id="ddlColumnName" name="ddlColumnName"></select></td></tr>
<tr><td><asp:Label ID="LabelOperation" runat="server" Text="Operation" /></td><td><ex:bDropDownList ID="ddlOperation" runat="server">
<asp:ListItem Value="1" Text="multiply by" />
<asp:ListItem Value="0" Text="divide by" />
<asp:ListItem Value="2" Text="add" />
<asp:ListItem Value="3" Text="subtract" />
</ex:bDropDownList></td></tr>
<tr><td><asp:Label ID="crilblCriteria" runat="server" Text="Value" /></td><td><ex:eTextBox ID="TextBoxCF" runat="server" /></td></tr>
</table>
</asp:Panel>
<asp:CustomValidator ID="CustomValidator1" runat="server" Display="None" />
<asp:ValidationSummary ID="ValidationSummary1" runat="server" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
