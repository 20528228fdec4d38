<%@ Page Inherits="System.Web.Mvc.ViewPage" %>
<h1>Crime reports server</h1>
