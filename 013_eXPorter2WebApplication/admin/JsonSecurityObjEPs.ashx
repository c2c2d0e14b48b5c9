<%@ WebHandler Language="C#" Class="eXPorter2WebApplication.JsonSecurityObjEPs" %>
