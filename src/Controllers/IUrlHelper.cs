/*
 * Declares URL-building and local-URL checks as an interface, so callers depend on an abstraction
 * rather than a concrete helper.
 */
using System.Web;
using System.Web.Routing;

namespace SweetSurvey.Controllers
{
    public interface IUrlHelper
    {
        string Action(string actionName, object routeValues);
        string Action(string actionName, string controllerName);
        string Action(string actionName, string controllerName, object routeValues);
        string Action(string actionName, string controllerName, RouteValueDictionary routeValues);
        bool IsLocalUrl(string url);
    }
}
