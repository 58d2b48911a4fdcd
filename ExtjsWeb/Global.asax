<%@ Application Inherits="ExtjsWeb.MvcApplication" Language="C#" %>
