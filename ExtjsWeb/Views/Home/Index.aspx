<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<html>
<head><title>Home Page</title></head>
<body>
    <h2><%= Html.Encode(ViewData["Message"]) %></h2>
</body>
</html>
