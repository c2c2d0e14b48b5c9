<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.AddRelationsToDictCtrl" %>
<asp:Label ID="lblAddRelation" runat="server" Text="Add relations to the dictionary" />
<asp:Label ID="lblText" runat="server" Text="These relations of the report are not in the dictionary. Tick those the dictionary should keep." />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<ex:CheckBoxGridView ID="GridViewRelations" runat="server" AutoGenerateColumns="false" AllowPaging="false">
<Columns>
<asp:BoundField DataField="ARTtablePrimaryDesc" HeaderText="Primary table" />
<asp:BoundField DataField="ARTcolumnPrimaryDesc" HeaderText="Primary column" />
<asp:BoundField DataField="ARTtableSecondaryDesc" HeaderText="Secondary table" />
<asp:BoundField DataField="ARTcolumnSecondaryDesc" HeaderText="Secondary column" />
</Columns>
</ex:CheckBoxGridView>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="Div_ajax" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
