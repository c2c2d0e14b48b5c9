<%@ Control Language="C#" AutoEventWireup="true" Inherits="eXPorter2WebApplication.drilldown.DrilldownManager1" %>
