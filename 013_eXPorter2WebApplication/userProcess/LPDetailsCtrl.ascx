<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.LPDetailsCtrl" %>
<asp:Label ID="lblTitle" runat="server" Text="LP details" />
<table>
  <tr><td><asp:Label ID="lblName" runat="server" Text="Name:" /></td><td><asp:Label ID="LabelName" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblLPType" runat="server" Text="Type:" /></td><td><asp:Label ID="LabelLPType" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblDescription" runat="server" Text="Description:" /></td><td><asp:Label ID="LabelDescription" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblOwner" runat="server" Text="Owner:" /></td><td><asp:Label ID="LabelOwner" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblDateCreated" runat="server" Text="Created:" /></td><td><asp:Label ID="LabelDateCreated" runat="server" /></td></tr>
</table>
<asp:UpdatePanel ID="UpdatePanelColumns" runat="server">
  <ContentTemplate>
    <asp:LinkButton ID="LinkButtonAdvancedView" runat="server" OnClick="LinkButtonAdvancedView_Click" Text="Advanced view" />
    <div id="div_AjaxColumns" runat="server">
      <asp:Panel ID="PanelSteps" runat="server" Visible="false">
        <asp:Label ID="lblStepsInLP" runat="server" Text="Steps in the LP" />
        <asp:GridView ID="GridViewSteps" runat="server" AutoGenerateColumns="false">
          <Columns>
            <asp:BoundField DataField="StepNumber" HeaderText="Step" />
            <asp:BoundField DataField="StepName" HeaderText="Step name" />
            <asp:BoundField DataField="StepType" HeaderText="Type" />
            <asp:BoundField DataField="Time" HeaderText="Time" />
          </Columns>
        </asp:GridView>
      </asp:Panel>
    </div>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgressColumns" runat="server" AssociatedUpdatePanelID="UpdatePanelColumns"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtenderColumns" runat="server" TargetControlID="UpdateProgressColumns" />
<asp:CheckBox ID="CheckBoxCopyFiles" runat="server" Text="Copy the EPs' files first" />
<asp:Button ID="ButtonRun" runat="server" Text="Run" OnClick="ButtonRun_Click" />
<asp:Button ID="ButtonBack" runat="server" Text="Back" OnClick="ButtonBack_Click" />
<asp:Button ID="ButtonSchedule" runat="server" Text="Schedule" OnClick="ButtonSchedule_Click" />
