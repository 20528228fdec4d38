<%@ Application Inherits="CrimeSpotterServer.MvcApplication" %>
