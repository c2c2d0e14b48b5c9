<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportVariableResultCtrl" %>
<asp:Label ID="LabelTitle" runat="server" />
<asp:Label ID="Label1" runat="server" ForeColor="Red" Text="These could not be imported; go back to change the choices:" />
<asp:GridView ID="GridViewVariables" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="OldVariableName" HeaderText="Variable in the file" />
<asp:BoundField DataField="Description" HeaderText="Description" />
<asp:BoundField DataField="VariableType" HeaderText="Kind" />
<asp:BoundField DataField="DataType" HeaderText="Data type" />
<asp:BoundField DataField="NewVariableName" HeaderText="Imported as" />
<asp:BoundField DataField="OldOwner" HeaderText="Owner in the file" />
<asp:BoundField DataField="NewOwner" HeaderText="Owner here" />
<asp:BoundField DataField="Action" HeaderText="Action" />
<asp:BoundField DataField="Result" HeaderText="Result" HtmlEncode="false" />
</Columns>
</asp:GridView>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
