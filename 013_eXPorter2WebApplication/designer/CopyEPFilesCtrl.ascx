<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.CopyEPFilesCtrl" %>
<asp:Label ID="lblListOfFiles" runat="server" Text="Files of the EP's owner" />
<asp:Label ID="lblInstr" runat="server" Text="Tick the files to copy into your own folder (the same place under your user folder)." />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
  <ContentTemplate>
    <div id="Div_ajax" runat="server">
      <ex:CheckBoxGridView ID="GridViewFiles" runat="server" AutoGenerateColumns="false" IDFieldName="FileIndex">
        <Columns>
          <asp:BoundField DataField="Filename" HeaderText="File" />
          <asp:BoundField DataField="State" HeaderText="In your folder" />
        </Columns>
      </ex:CheckBoxGridView>
    </div>
  </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1" />
<asp:Button ID="ButtonCopy" runat="server" Text="Copy" OnClick="ButtonCopy_Click" />
<asp:Button ID="ButtonSkip" runat="server" Text="Skip" OnClick="ButtonSkip_Click" />
<asp:CheckBox ID="CheckBoxShow" runat="server" Text="Offer to copy the files when I open this EP again" />
