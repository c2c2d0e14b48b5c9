<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.controls.ReportCriteria_Criteria" %>
<%@ Register Src="~/controls/ReportCriteria_CriteriaBasic.ascx" TagName="CriteriaBasic" TagPrefix="uc" %>
<%@ Register Src="~/controls/CriteriaAdvanced.ascx" TagName="CriteriaAdv" TagPrefix="uc" %>
<uc:CriteriaBasic ID="CriteriaBasic1" runat="server" />
<uc:CriteriaAdv ID="CriteriaAdv1" runat="server" Visible="false" />
