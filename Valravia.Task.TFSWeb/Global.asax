<%@ Application Inherits="Valravia.Task.TFSWeb.MvcApplication" Language="C#" %>
