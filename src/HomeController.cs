/*
 * Returns the default view for the Index action.
 */
using System.Web.Mvc;

namespace CrimeSpotterServer.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
