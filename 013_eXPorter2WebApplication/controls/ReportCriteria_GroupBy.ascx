<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.ReportCriteria_GroupBy" %>
<asp:Panel ID="PanelData" runat="server">
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="LabelInfo" runat="server" Text="Give a column a function (sum, count...) to group the report by the columns that have none, in this order." />
</asp:Panel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Panel ID="PanelGridView" runat="server">
<ex:CheckBoxGridView ID="GridViewGroupFunctions" runat="server" AutoGenerateColumns="false" AllowPaging="false" OnRowDataBound="GridViewGroupFunctions_RowDataBound">
<Columns>
<asp:BoundField DataField="TableDescription" />
<asp:BoundField DataField="ColumnDescription" />
<asp:TemplateField><ItemTemplate><%# GetTextColumnType(Eval("DataType")) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate> <asp:DropDownList ID="DDLFunctions" runat="server"><asp:ListItem Value="-1" Text="" /></asp:DropDownList></ItemTemplate></asp:TemplateField>
</Columns>
</ex:CheckBoxGridView>
<asp:Button ID="ButtonUp" runat="server" OnClick="ButtonUp_Click" />
<asp:Button ID="ButtonDown" runat="server" OnClick="ButtonDown_Click" />
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="PanelGridView" />
</asp:Panel>
<asp:Panel ID="PanelMessage" runat="server" Visible="false">
<asp:Label ID="Label1" runat="server" Text="The report can't be grouped: these columns are true/false or binary columns, which can't be grouped. Exclude them on the Columns tab first:" />
<asp:Repeater ID="RepeaterWrongColumns" runat="server"><ItemTemplate><div><%# Eval("reportItemDesc") %>.<%# Eval("columnDesc") %></div></ItemTemplate></asp:Repeater>
<asp:Label ID="Label2" runat="server" Text="" />
</asp:Panel>
