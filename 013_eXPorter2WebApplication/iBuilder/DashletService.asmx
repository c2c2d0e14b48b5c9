<%@ WebService Language="C#" Class="eXPorter2WebApplication.iBuilder.DashletService, eXPorter2WebApplication" %>
