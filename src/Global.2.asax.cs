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
    public class DefaultModule : Autofac.Module {

        protected override void Load(ContainerBuilder builder) {
            base.Load(builder);

            var assembly = Assembly.GetExecutingAssembly();
            builder.RegisterControllers(assembly);

            //Register repositories
            builder.RegisterAssemblyTypes(new[] { assembly })
                .Where(t => t.Name.EndsWith("Repository"))
                .AsImplementedInterfaces();
        }
    }

}
