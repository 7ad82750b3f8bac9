// Stand-in for the Owin and Microsoft.Owin packages (IAppBuilder and its AppBuilder), which are not
// served here: an AppBuilder that composes OWIN middleware into one app function, whose
// "builder.DefaultApp" property is the app that follows it.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Owin;

namespace Owin
{
    public interface IAppBuilder
    {
        IDictionary<string, object> Properties { get; }
        IAppBuilder Use(object middleware, params object[] args);
        object Build(Type returnType);
    }
}

namespace Microsoft.Owin.Builder
{
    using AppFunc = Func<IDictionary<string, object>, Task>;

    public class AppBuilder : IAppBuilder
    {
        private readonly List<Func<AppFunc, AppFunc>> m_middleware = new List<Func<AppFunc, AppFunc>>();

        public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        /// <summary>Takes middleware in the form Func&lt;AppFunc, AppFunc&gt;.</summary>
        public IAppBuilder Use(object middleware, params object[] args)
        {
            m_middleware.Add((Func<AppFunc, AppFunc>)middleware);
            return this;
        }

        public object Build(Type returnType)
        {
            var app = (AppFunc)Properties["builder.DefaultApp"];
            for (int i = m_middleware.Count - 1; i >= 0; i--) {
                app = m_middleware[i](app);
            }
            return app;
        }
    }
}
