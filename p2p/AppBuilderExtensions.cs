using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Owin.Builder;
using Owin;

namespace p2p
{
    public static class AppBuilderExtensions
    {
        /// <summary>
        /// Runs OWIN middleware inside the ASP.NET Core pipeline: the configured app builder gets
        /// the rest of the pipeline as its "builder.DefaultApp".
        /// </summary>
        public static IApplicationBuilder UseAppBuilder(this IApplicationBuilder app, Action<IAppBuilder> configure)
        {
            return app.UseOwin(addToPipeline => addToPipeline(next => {
                var appBuilder = new AppBuilder();
                appBuilder.Properties["builder.DefaultApp"] = next;
                configure(appBuilder);
                return (Func<IDictionary<string, object>, Task>)appBuilder.Build(typeof(Func<IDictionary<string, object>, Task>));
            }));
        }
    }
}
