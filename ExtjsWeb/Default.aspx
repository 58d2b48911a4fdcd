<%@ Page Language="C#" Inherits="ExtjsWeb._Default" %>
