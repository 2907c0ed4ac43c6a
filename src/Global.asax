<%@ Application Inherits="TelerikSample.MvcApplication" Language="C#" %>
