<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportDictStep3Ctrl" %>
<script type="text/javascript" src="ImportDict.js"></script>
<asp:Label ID="LabelTitle" runat="server" />
<asp:Label ID="Label67" runat="server" Text="These dictionaries could not connect to their DSN with the login of the file: give the login to use here." />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="div_Ajax" runat="server">
<asp:GridView ID="GridViewDicts" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridViewDicts_RowDataBound">
<Columns>
<asp:BoundField DataField="NewDictName" HeaderText="Dictionary" />
<asp:BoundField DataField="NewDSNName" HeaderText="DSN" />
<asp:BoundField DataField="ErrorMsg" HeaderText="Error" />
<asp:TemplateField HeaderText="User name"><ItemTemplate><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("Username") %>' /></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Password"><ItemTemplate><asp:TextBox ID="TextBox2" runat="server" TextMode="Password" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
</div>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
<asp:Button ID="ButtonNext" runat="server" OnClick="ButtonNext_Click" Text="Next" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
