<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.ReportCriteria_Criteria" %>
<%@ Register Src="~/controls/ReportCriteria_CriteriaBasic.ascx" TagName="ReportCriteria_CriteriaBasic" TagPrefix="uc" %>
<%@ Register Src="~/controls/CriteriaAdvanced.ascx" TagName="CriteriaAdvanced" TagPrefix="uc" %>
<uc:ReportCriteria_CriteriaBasic ID="CriteriaBasic1" runat="server" />
<uc:CriteriaAdvanced ID="CriteriaAdv1" runat="server" Visible="false" />
