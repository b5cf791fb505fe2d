/*
 * Runs once at application start and registers areas, Web API configuration, global filters and
 * routes, in that order.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Http;

namespace adfsToShibMetadata
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            WebApiConfig.Register(GlobalConfiguration.Configuration);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
