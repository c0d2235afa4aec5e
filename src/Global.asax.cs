/*
 * Configures the MVC application at startup: Application_Start registers areas, then the global
 * error filter and the routes.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace ClientSideValidationBug001
{
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            // Requests for .axd handler resources skip MVC routing and go straight to their
            // handlers.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // A bare root URL resolves to Home/Index, and id may be left out.
            routes.MapRoute(
                "Default", // Route name
                "{controller}/{action}/{id}", // URL with parameters
                new { controller = "Home", action = "Index", id = UrlParameter.Optional } // Parameter defaults
            );

        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
        }
    }
}
