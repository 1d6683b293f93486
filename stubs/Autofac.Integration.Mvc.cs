// Stand-in for Autofac's ASP.NET MVC integration (Autofac.Integration.Mvc), which no registry
// serves: only what Global.asax.cs calls, written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;

namespace Autofac.Integration.Mvc
{
    /// <summary>
    /// Lets MVC build its controllers, with their constructor's dependencies, from the container.
    /// </summary>
    public class AutofacDependencyResolver : IDependencyResolver
    {
        private readonly IContainer container;

        public AutofacDependencyResolver(IContainer container)
        {
            this.container = container;
        }

        public object GetService(Type serviceType)
        {
            return container.ResolveOptional(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            var all = (IEnumerable)container.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));
            return all.Cast<object>();
        }
    }

    public static class RegistrationExtensions
    {
        /// <summary>
        /// Registers every controller class of the assemblies. MVC releases (disposes) the
        /// controllers it gets, so the container does not keep them.
        /// </summary>
        public static void RegisterControllers(this ContainerBuilder builder, params Assembly[] assemblies)
        {
            builder.RegisterAssemblyTypes(assemblies)
                .Where(t => typeof(IController).IsAssignableFrom(t))
                .AsSelf()
                .ExternallyOwned();
        }
    }
}
