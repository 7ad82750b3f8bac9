// Stand-in for the Web API OWIN host (Microsoft.AspNet.WebApi.Owin), which is not served here:
// UseWebApi sends each OWIN request through the real System.Web.Http HttpServer and writes the
// answer back; a request that no route matches goes on to the next middleware.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace Owin
{
    using AppFunc = Func<IDictionary<string, object>, Task>;

    public static class WebApiAppBuilderExtensions
    {
        public static IAppBuilder UseWebApi(this IAppBuilder builder, HttpConfiguration configuration)
        {
            var invoker = new HttpMessageInvoker(new HttpServer(configuration));
            return builder.Use(new Func<AppFunc, AppFunc>(next => async env => {
                var requestHeaders = (IDictionary<string, string[]>)env["owin.RequestHeaders"];
                var uri = string.Format("{0}://{1}{2}{3}", env["owin.RequestScheme"], requestHeaders["Host"].First(),
                    (string)env["owin.RequestPathBase"] + (string)env["owin.RequestPath"],
                    string.IsNullOrEmpty((string)env["owin.RequestQueryString"]) ? "" : "?" + env["owin.RequestQueryString"]);
                // The OWIN environment is not stored in the request's properties, so controllers
                // find no OWIN context there, unlike the library's adapter, which attaches it.
                var request = new HttpRequestMessage(new HttpMethod((string)env["owin.RequestMethod"]), uri);
                request.Content = new StreamContent((Stream)env["owin.RequestBody"]);
                foreach (var header in requestHeaders) {
                    if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value)) {
                        request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }

                var response = await invoker.SendAsync(request, (CancellationToken)env["owin.CallCancelled"]);
                if (response.StatusCode == HttpStatusCode.NotFound && request.Properties.ContainsKey("MS_NoRouteMatched")) {
                    await next(env);
                    return;
                }

                // Only the status code is set here; the library's adapter also copies the reason
                // phrase into owin.ResponseReasonPhrase.
                env["owin.ResponseStatusCode"] = (int)response.StatusCode;
                var responseHeaders = (IDictionary<string, string[]>)env["owin.ResponseHeaders"];
                var contentHeaders = response.Content == null ? Enumerable.Empty<KeyValuePair<string, IEnumerable<string>>>() : response.Content.Headers;
                foreach (var header in response.Headers.Concat(contentHeaders)) {
                    responseHeaders[header.Key] = header.Value.ToArray();
                }
                if (response.Content != null) {
                    await response.Content.CopyToAsync((Stream)env["owin.ResponseBody"]);
                }
            }));
        }
    }
}
