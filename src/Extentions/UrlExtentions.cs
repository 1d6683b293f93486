/*
 * Builds an absolute URL for an action by putting the current request's scheme and host in front
 * of the routed path, and omits the port when it is 80.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Globalization;

namespace SweetSurvey.Extentions
{
    public static class UrlExtentions
    {
        private const string FORMAT_FULL_PATH = "{0}://{1}{2}";

        public static string ActionFullPath(this UrlHelper Url, string actionName, string controllerName, object routeValues)
        {
            var urlPath = Url.Action(actionName, controllerName, routeValues);
            var currentUri = HttpContext.Current.Request.Url;
            // For example, host "localhost" on port 8080 gives "localhost:8080" in the authority
            // part, while port 80 gives just "localhost".
            return string.Format(CultureInfo.InvariantCulture, FORMAT_FULL_PATH,
                currentUri.Scheme,
                currentUri.Port == 80 ? currentUri.Host : (currentUri.Host + ":" + currentUri.Port),
                urlPath);
        }
    }
}
