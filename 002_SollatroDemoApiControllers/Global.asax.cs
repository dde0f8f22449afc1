/*
 * Maps one route, {controller}/{action}/{id}, at start-up, with defaults that send a bare request
 * to Demo's Index action.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace SollatroDemoApi
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Demo", action = "Index", id = UrlParameter.Optional });
        }
    }
}
