<%@ WebHandler Language="C#" Class="eXPorter2WebApplication.controls.JsonFSContents" %>
