// Stand-in for the XSD schema resources that Mono's System.Data.Entity lacks: the first
// ObjectContext asks for them by name, and EntityFramework.dll (package EntityFramework, in bin/)
// holds the same resources under the same names, so the lookup is handed on to that assembly.
using System;
using System.Reflection;
using System.Web;

[assembly: PreApplicationStartMethod(typeof(SweetSurvey.EntitySchemaResources), "Register")]

namespace SweetSurvey
{
    public static class EntitySchemaResources
    {
        /// <summary>
        /// Call once, before the first context.
        /// </summary>
        public static void Register()
        {
            AppDomain.CurrentDomain.ResourceResolve += (sender, e) =>
                e.Name.StartsWith("System.Data.Resources.", StringComparison.Ordinal) ? Assembly.Load("EntityFramework") : null;
        }
    }
}
