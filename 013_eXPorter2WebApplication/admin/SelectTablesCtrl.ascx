<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.SelectTablesCtrl" %>
<%@ Register Src="~/controls/EditChkDataGrid.ascx" TagName="EditChkDataGrid" TagPrefix="uc" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<div id="Div_ajax" runat="server">
<ex:eLabel ID="LabelTitle" runat="server" />
<uc:EditChkDataGrid ID="EditChkDataGrid1" runat="server" />
<asp:Button ID="ButtonSelectAll" runat="server" Text="Select all" CausesValidation="false" OnClick="ButtonSelectAll_Click" />
<asp:Button ID="ButtonDeselectAll" runat="server" Text="Deselect all" CausesValidation="false" OnClick="ButtonDeselectAll_Click" />
<asp:Button ID="ButtonSelectAllColumns" runat="server" Text="Select all columns" CausesValidation="false" OnClick="ButtonSelectAllColumns_Click" />
<asp:Button ID="ButtonCleanDict" runat="server" Text="Clean dictionary" CausesValidation="false" OnClick="ButtonCleanDict_Click" />
<asp:Button ID="ButtonFilters" runat="server" Text="Criteria" CausesValidation="false" OnClick="ButtonFilters_Click" />
<asp:Button ID="ButtonCF" runat="server" Text="Computed fields" CausesValidation="false" OnClick="ButtonCF_Click" />
<asp:Button ID="btnDecimalFix" runat="server" Text="Decimal fix" CausesValidation="false" OnClick="btnDecimalFix_Click" />
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonBack" runat="server" Text="Back" CausesValidation="false" OnClick="ButtonBack_Click" />
<asp:Button ID="ButtonNext" runat="server" Text="Next" CausesValidation="false" OnClick="ButtonNext_Click" />
<asp:Button ID="ButtonCancelList" runat="server" Text="Cancel" CausesValidation="false" OnClick="ButtonCancelList_Click" />
<asp:Button ID="ButtonOk" runat="server" Text="OK" CausesValidation="false" OnClick="ButtonOk_Click" />
</div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" ControlToOverlayID="Div_ajax" />
