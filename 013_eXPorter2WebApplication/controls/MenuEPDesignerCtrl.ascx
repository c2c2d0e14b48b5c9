<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.MenuEPDesignerCtrl" %>
<asp:LinkButton ID="LinkClose" runat="server" OnClick="LinkClose_Click" Text="New" />
<asp:LinkButton ID="LinkOpenEP" runat="server" OnClick="LinkOpenEP_Click" Text="Open EP" />
<asp:LinkButton ID="LinkOpenView" runat="server" OnClick="LinkOpenView_Click" Text="Open View" />
<asp:LinkButton ID="LinkSave" runat="server" OnClick="LinkSave_Click" Text="Save" />
<asp:LinkButton ID="LinkSaveAsEP" runat="server" OnClick="LinkSaveAsEP_Click" Text="Save As EP" />
<asp:LinkButton ID="LinkSaveAsView" runat="server" OnClick="LinkSaveAsView_Click" Text="Save As View" />
<asp:LinkButton ID="LinkProperties" runat="server" OnClick="LinkProperties_Click" Text="Properties" />
<asp:LinkButton ID="LinkAddTables" runat="server" OnClick="LinkAddTables_Click" Text="Add/Remove Tables" />
<asp:LinkButton ID="LinkAddRelation" runat="server" OnClick="LinkAddRelation_Click" Text="Relations" />
<asp:LinkButton ID="LinkComputedFields" runat="server" OnClick="LinkComputedFields_Click" Text="Computed Fields" />
<asp:LinkButton ID="LinkVariables" runat="server" OnClick="LinkVariables_Click" Text="Variables" />
<asp:LinkButton ID="LinkSubtotals" runat="server" OnClick="LinkSubtotals_Click" Text="Subtotals" />
<asp:LinkButton ID="LinkModifySql" runat="server" OnClick="LinkModifySql_Click" Text="Modify SQL" />
<asp:HyperLink ID="LinkDistinct" runat="server" Text="DISTINCT" />
<asp:LinkButton ID="LinkUpdateReport" runat="server" OnClick="LinkUpdateReport_Click" Text="Update Report" />
<asp:LinkButton ID="LinkPreview" runat="server" OnClick="LinkPreview_Click" Text="Preview" />
<asp:LinkButton ID="LinkExport" runat="server" OnClick="LinkExport_Click" Text="Export" />
<asp:LinkButton ID="LinkDesignLP" runat="server" OnClick="LinkDesignLP_Click" Text="Design LP" />
<asp:LinkButton ID="LinkFileManager" runat="server" OnClick="LinkFileManager_Click" Text="File Manager" />
<asp:LinkButton ID="LinkSettings" runat="server" OnClick="LinkSettings_Click" Text="Settings" />
