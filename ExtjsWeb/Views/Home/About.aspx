<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<html>
<head><title>About Us</title></head>
<body>
    <h2>About</h2>
</body>
</html>
