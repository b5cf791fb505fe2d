/*
 * Registers HandleErrorAttribute globally so MVC action exceptions use its error handling.
 */
using System.Web;
using System.Web.Mvc;

namespace adfsToShibMetadata
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
