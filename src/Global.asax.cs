using System;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Security;
using System.Web.Mvc;
using System.Web.Routing;
using Autofac;
using Autofac.Integration.Mvc;

namespace SweetSurvey {
    // Note: For instructions on enabling IIS6 or IIS7 classic mode, 
    // visit http://go.microsoft.com/?LinkId=9394801

    public class MvcApplication : HttpApplication {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters) {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes) {
            // Requests for .axd handlers bypass MVC routing.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // Routes match first-to-last. These literal-suffix survey routes must stay above the
            // generic ones, or "abc/Edit" would reach a controller named "abc".
            routes.MapRoute(
                "Published", // Route name
                "{id}/Published", // URL with parameters
                new { controller = "Survey", action = "Published" } // Parameter defaults                
            );

            routes.MapRoute(
                "EditSurvey", // Route name
                "{id}/Edit", // URL with parameters
                new { controller = "Survey", action = "Edit" }
            );

            routes.MapRoute(
                "FillOut", // Route name
                "{id}/FillOut", // URL with parameters
                new { controller = "Survey", action = "FillOut" }
            );

            routes.MapRoute(
                "Submitted", // Route name
                "{id}/Submitted", // URL with parameters
                new { controller = "Survey", action = "Submitted" }
            );

            routes.MapRoute(
                "Report", // Route name
                "{id}/Report", // URL with parameters
                new { controller = "Survey", action = "Report" }
            );

            // Any single-segment URL is sent to a Home action of that name.
            routes.MapRoute(
                "FirstLevelPages", //Route name
                "{action}", //URL with parameters
                new { controller = "Home" } // Default controller name
            );

            // Two-segment URLs ending in Published, Edit, FillOut, Submitted or Report are taken
            // by the survey routes above before reaching this one.
            routes.MapRoute(
                "Administrator", //Route name
                "Administrator/{action}", //URL with parameters
                new { controller = "Administrator" } //Default controller name
            );

            routes.MapRoute(
                "Default", // Route name
                "{controller}/{action}/{id}", // URL with parameters
                new { controller = "Home", action = "Index", id = UrlParameter.Optional } // Parameter defaults
            );
        }

        /// <summary>
        /// The container is built once, and the resolver serves every controller and repository for
        /// the whole application.
        /// </summary>
        public static void InitIoCContainer() {
            ContainerBuilder builder = new ContainerBuilder();
            builder.RegisterModule(new DefaultModule());
            DependencyResolver.SetResolver(
                new AutofacDependencyResolver(builder.Build()));
        }

        protected void Application_Start() {
            AreaRegistration.RegisterAllAreas();
            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
            // Runs after routing is set up and before the first request is handled.
            InitIoCContainer();
        }

    }

    public class DefaultModule : Autofac.Module {

        protected override void Load(ContainerBuilder builder) {
            base.Load(builder);

            var assembly = Assembly.GetExecutingAssembly();
            // Every controller in this assembly gets registered.
            builder.RegisterControllers(assembly);

            //Register repositories
            builder.RegisterAssemblyTypes(new[] { assembly })
                .Where(t => t.Name.EndsWith("Repository"))
                .AsImplementedInterfaces();
        }
    }
}
