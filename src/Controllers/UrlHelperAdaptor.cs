/*
 * Exposes MVC's UrlHelper through the IUrlHelper interface. Each explicit interface member
 * forwards its arguments unchanged to the matching UrlHelper overload, so code written against
 * IUrlHelper gets the framework's route-based URL generation.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace SweetSurvey.Controllers
{
    public class UrlHelperAdaptor : UrlHelper, IUrlHelper
    {
        public UrlHelperAdaptor(RequestContext requestContext)
            : base(requestContext)
        {
        }

        #region IUrlHelper Members

        /// <summary>
        /// These are explicit implementations and are reachable only through an IUrlHelper
        /// reference. Inside them, the unqualified call resolves to UrlHelper's public method, not
        /// back to the interface member.
        /// </summary>
        string IUrlHelper.Action(string action, object values)
        {
            return Action(action, values);
        }

        string IUrlHelper.Action(string action, string controller)
        {
            return Action(action, controller);
        }

        string IUrlHelper.Action(string action, string controller, object values)
        {
            return Action(action, controller, values);
        }

        string IUrlHelper.Action(string action, string controller, System.Web.Routing.RouteValueDictionary values)
        {
            return Action(action, controller, values);
        }

        bool IUrlHelper.IsLocalUrl(string url)
        {
            // This calls UrlHelper's own public IsLocalUrl, because the explicit interface member
            // cannot be called by plain name.
            return this.IsLocalUrl(url);
        }
        #endregion
    }
}
