<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.ImportEPStep2Ctrl" %>
<asp:Label ID="LabelTitle" runat="server" />
<table>
<tr id="TrWarning1" runat="server" visible="false"><td><asp:Label ID="LabelWarning" runat="server" /></td></tr>
<tr id="TrWarning2" runat="server" visible="false"><td>&nbsp;</td></tr>
</table>
<asp:Label ID="LabelSelect" runat="server" Text="Tick the EPs to import (the sub-reports and dictionaries they use come with them)." />
<asp:Label ID="LabelErrorLoading" runat="server" Visible="false" ForeColor="Red" />
<asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
<div id="div_Ajax" runat="server">
<ex:CheckBoxGridView ID="GridViewEPs" runat="server" AutoGenerateColumns="false" IDFieldName="Key" RememberStateAfterSortAndPage="true">
<Columns>
<ex:eBoundField DataField="EPName" HeaderText="EP" />
<ex:eBoundField DataField="EPType" HeaderText="Type" />
<ex:eBoundField DataField="Owner" HeaderText="Owner" />
<ex:eBoundField DataField="DictName" HeaderText="Dictionary" />
<ex:eBoundField DataField="DSN" HeaderText="DSN" />
</Columns>
</ex:CheckBoxGridView>
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="UpdatePanel2"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender2" runat="server" TargetControlID="UpdateProgress2" />
<asp:UpdatePanel ID="UpdatePanel3" runat="server"><ContentTemplate>
<asp:Button ID="ButtonSelectAll" runat="server" OnClick="ButtonSelectAll_Click" Text="Select all" />
<asp:Button ID="ButtonDeselectAll" runat="server" OnClick="ButtonDeselectAll_Click" Text="Deselect all" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress3" runat="server" AssociatedUpdatePanelID="UpdatePanel3"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender3" runat="server" TargetControlID="UpdateProgress3" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:Button ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" Text="Back" />
<asp:Button ID="ButtonNext" runat="server" OnClick="ButtonNext_Click" Text="Next" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
