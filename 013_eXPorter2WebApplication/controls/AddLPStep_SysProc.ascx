<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.AddLPStep_SysProc" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <div id="div_Ajax" runat="server">
      <ex:RadioGridView ID="GridViewSysProc" runat="server" AutoGenerateColumns="false" IDFieldName="IDProcess" groupName="SysProc" OnRowCommand="GridViewSysProc_RowCommand">
        <Columns>
          <asp:TemplateField HeaderText="Process">
            <ItemTemplate><asp:LinkButton ID="LinkSelectSysProc" runat="server" CommandName="SelectSysProc" CommandArgument='<%# Eval("IDProcess") %>' Text='<%# Eval("Name") %>' /></ItemTemplate>
          </asp:TemplateField>
        </Columns>
      </ex:RadioGridView>
    </div>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
