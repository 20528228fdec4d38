/*
 * Registers URL routes at start-up: Web API routes under api/, then MVC routes that default to
 * Home/Index.
 */
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace CrimeSpotterServer
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            // Registered first because routes match in order; otherwise a path like api/x would be
            // taken by the MVC route below.
            RouteTable.Routes.MapHttpRoute("DefaultApi", "api/{controller}/{id}", new { id = RouteParameter.Optional });
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
