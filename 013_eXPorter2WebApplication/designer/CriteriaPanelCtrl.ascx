<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.CriteriaPanelCtrl" %>
<%@ Register Src="~/controls/ReportCriteria_Columns.ascx" TagName="ReportCriteria_Columns" TagPrefix="uc" %>
<%@ Register Src="~/controls/ReportCriteria_Criteria.ascx" TagName="ReportCriteria_Criteria" TagPrefix="uc" %>
<%@ Register Src="~/controls/ReportCriteria_SortBy.ascx" TagName="ReportCriteria_SortBy" TagPrefix="uc" %>
<%@ Register Src="~/controls/ReportCriteria_GroupBy.ascx" TagName="ReportCriteria_GroupBy" TagPrefix="uc" %>
<%@ Register Src="~/controls/VariableValueListInPopup.ascx" TagName="VariableValueListInPopup" TagPrefix="uc" %>
<%@ Register Src="~/controls/PreviewCtrl.ascx" TagName="PreviewCtrl" TagPrefix="uc" %>
<script type="text/javascript" src="<%= ResolveUrl("~/designer/CriteriaPanel.js") %>"></script>
<asp:Label ID="lblTitle" runat="server" Text="Criteria" />
<ajaxToolkit:TabContainer ID="TabContainer1" runat="server" ActiveTabIndex="1" OnActiveTabChanged="TabContainer1_ActiveTabChanged">
  <ajaxToolkit:TabPanel ID="TabColumns" runat="server" HeaderText="Columns">
    <ContentTemplate>
      <asp:UpdatePanel ID="UpdatePanelColumns" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
          <input type="button" id="TabColumnsTrigger" runat="server" style="display:none" onserverclick="TabColumnsTrigger_Click" />
          <asp:Panel ID="PanelColumns" runat="server"><uc:ReportCriteria_Columns ID="ReportCriteria_Columns1" runat="server" /></asp:Panel>
        </ContentTemplate>
      </asp:UpdatePanel>
      <asp:UpdateProgress ID="UpdateProgressColumns" runat="server" AssociatedUpdatePanelID="UpdatePanelColumns"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
      <flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtenderColumns" runat="server" TargetControlID="UpdateProgressColumns" />
    </ContentTemplate>
  </ajaxToolkit:TabPanel>
  <ajaxToolkit:TabPanel ID="TabCriteria" runat="server" HeaderText="Criteria">
    <ContentTemplate>
      <asp:UpdatePanel ID="UpdatePanelCriteria" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
          <input type="button" id="TabCriteriaTrigger" runat="server" style="display:none" onserverclick="TabCriteriaTrigger_Click" />
          <asp:Panel ID="PanelCriteria" runat="server"><uc:ReportCriteria_Criteria ID="ReportCriteria_Criteria1" runat="server" /></asp:Panel>
        </ContentTemplate>
      </asp:UpdatePanel>
      <asp:UpdateProgress ID="UpdateProgressCriteria" runat="server" AssociatedUpdatePanelID="UpdatePanelCriteria"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
      <flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtenderCriteria" runat="server" TargetControlID="UpdateProgressCriteria" />
    </ContentTemplate>
  </ajaxToolkit:TabPanel>
  <ajaxToolkit:TabPanel ID="TabSortBy" runat="server" HeaderText="Sort by">
    <ContentTemplate>
      <asp:UpdatePanel ID="UpdatePanelSortBy" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
          <input type="button" id="TabSortByTrigger" runat="server" style="display:none" onserverclick="TabSortByTrigger_Click" />
          <asp:Panel ID="PanelSortBy" runat="server"><uc:ReportCriteria_SortBy ID="ReportCriteria_SortBy1" runat="server" /></asp:Panel>
        </ContentTemplate>
      </asp:UpdatePanel>
      <asp:UpdateProgress ID="UpdateProgressSortBy" runat="server" AssociatedUpdatePanelID="UpdatePanelSortBy"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
      <flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtenderSortBy" runat="server" TargetControlID="UpdateProgressSortBy" />
    </ContentTemplate>
  </ajaxToolkit:TabPanel>
  <ajaxToolkit:TabPanel ID="TabGroupBy" runat="server" HeaderText="Group by">
    <ContentTemplate>
      <asp:UpdatePanel ID="UpdatePanelGroupBy" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
          <input type="button" id="TabGroupByTrigger" runat="server" style="display:none" onserverclick="TabGroupByTrigger_Click" />
          <asp:Panel ID="PanelGroupBy" runat="server"><uc:ReportCriteria_GroupBy ID="ReportCriteria_GroupBy1" runat="server" /></asp:Panel>
        </ContentTemplate>
      </asp:UpdatePanel>
      <asp:UpdateProgress ID="UpdateProgressGroupBy" runat="server" AssociatedUpdatePanelID="UpdatePanelGroupBy"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
      <flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtenderGroupBy" runat="server" TargetControlID="UpdateProgressGroupBy" />
    </ContentTemplate>
  </ajaxToolkit:TabPanel>
</ajaxToolkit:TabContainer>
<asp:Button ID="ButtonCancel" runat="server" Text="Cancel" OnClick="ButtonCancel_Click" />
<asp:Button ID="ButtonPreview" runat="server" Text="Preview" OnClientClick="exp_criteriaPanel_TabManager.Preview(); return false;" />
<asp:Button ID="ButtonOK" runat="server" Text="OK" OnClick="ButtonOK_Click" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="ButtonPreview" PopupControlID="PanelPreview" CancelControlID="ButtonClosePreview" />
<asp:Panel ID="PanelPreview" runat="server" style="display:none">
  <asp:Panel ID="PanelTitle" runat="server">Preview</asp:Panel>
  <asp:Panel ID="PanelBody" runat="server">
    <asp:UpdatePanel ID="UpdatePanelPreview" runat="server">
      <ContentTemplate>
        <asp:Panel ID="PanelPreviewContents" runat="server">
          <uc:VariableValueListInPopup ID="VariableValueListInPopup1" runat="server" Visible="false" />
          <input type="button" id="ButtonPreviewTrigger" runat="server" style="display:none" onserverclick="ButtonPreviewTrigger_Click" />
          <uc:PreviewCtrl ID="Preview1" runat="server" Visible="false" />
        </asp:Panel>
      </ContentTemplate>
    </asp:UpdatePanel>
  </asp:Panel>
  <asp:Button ID="ButtonInvisible" runat="server" style="display:none" />
  <asp:Button ID="ButtonClosePreview" runat="server" Text="Close" />
</asp:Panel>
