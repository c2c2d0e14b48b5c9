<%@ Application Inherits="eXPorter2WebApplication.Global" Language="C#" %>
