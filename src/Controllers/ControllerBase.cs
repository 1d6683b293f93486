/*
 * Base class for the controllers. It shares one static NLog logger, logs any exception that
 * reaches OnException, and installs an IUrlHelper adaptor as Url when the controller is
 * initialized.
 */
using System;
using System.Web.Routing;
using System.Web.Mvc;
using NLog;

namespace SweetSurvey.Controllers
{
    public class ControllerBase : Controller
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        protected Logger Logger { get { return logger; } }

        /// <summary>
        /// This property hides the inherited Url. It stays null until Initialize has run.
        /// </summary>
        public IUrlHelper Url { get; set; }

        protected override void OnException(ExceptionContext filterContext)
        {
            base.OnException(filterContext);
            Logger.Error(filterContext.Exception);
        }

        protected override void Initialize(RequestContext requestContext)
        {
            base.Initialize(requestContext);
            // The adaptor is built only after base initialization, from the same request context.
            Url = new UrlHelperAdaptor(requestContext);
        }
    }
}
