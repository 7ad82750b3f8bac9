// Stand-in for the ASP.NET SignalR 2 server (Microsoft.AspNet.SignalR.Core and its OWIN hosting),
// which is not served here: hubs, their typed clients and MapSignalR, speaking the SignalR 2 protocol
// to the real .NET client over server-sent events only.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.AspNet.SignalR
{
    public static class GlobalHost
    {
        public static DependencyResolver DependencyResolver { get; } = new DependencyResolver();
    }

    public class DependencyResolver
    {
        private readonly ConcurrentDictionary<Type, Func<object>> m_factories = new ConcurrentDictionary<Type, Func<object>>();

        public void Register(Type serviceType, Func<object> activator)
        {
            m_factories[serviceType] = activator;
        }

        /// <summary>Makes the hub registered under the given type name, whatever its case.</summary>
        internal IHub CreateHub(string name)
        {
            // Hubs are matched by type name with case ignored, and First throws if none matches;
            // SignalR resolves hubs through its hub manager and also honours a HubName attribute.
            var factory = m_factories.First(pair => string.Equals(pair.Key.Name, name, StringComparison.OrdinalIgnoreCase)).Value;
            return (IHub)factory();
        }
    }

    public class HubCallerContext
    {
        public string ConnectionId { get; }
        public IDictionary<string, string> QueryString { get; }

        internal HubCallerContext(string connectionId, IDictionary<string, string> queryString)
        {
            ConnectionId = connectionId;
            QueryString = queryString;
        }
    }

    /// <summary>
    /// This stub offers only Caller and AllExcept, unlike SignalR, whose context also has All,
    /// Others, Client, Clients and Group.
    /// </summary>
    public class HubCallerConnectionContext<T> where T : class
    {
        private readonly SignalRServer m_server;
        private readonly string m_hubName;

        public T Caller { get; }

        internal HubCallerConnectionContext(SignalRServer server, string hubName, string connectionId)
        {
            m_server = server;
            m_hubName = hubName;
            Caller = Proxy(ids => ids.Where(id => id == connectionId));
        }

        public T AllExcept(params string[] excludeConnectionIds)
        {
            return Proxy(ids => ids.Except(excludeConnectionIds));
        }

        private T Proxy(Func<IEnumerable<string>, IEnumerable<string>> select)
        {
            var proxy = DispatchProxy.Create<T, ClientProxy>();
            (proxy as ClientProxy).Send = (method, args) => m_server.Send(select(m_server.ConnectionIds), m_hubName, method, args);
            return proxy;
        }
    }

    /// <summary>Turns each call on a typed client into a client-method message.</summary>
    public class ClientProxy : DispatchProxy
    {
        internal Action<string, object[]> Send;

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            Send(targetMethod.Name, args);
            // A typed client call returns null here, unlike SignalR, where it returns a Task, so
            // awaiting one throws.
            return null;
        }
    }

    internal interface IHub
    {
        void Bind(SignalRServer server, string connectionId, IDictionary<string, string> queryString);
        Task OnConnected();
        Task OnDisconnected(bool stopCalled);
    }

    public abstract class Hub<T> : IHub where T : class
    {
        public HubCallerContext Context { get; set; }
        public HubCallerConnectionContext<T> Clients { get; set; }

        void IHub.Bind(SignalRServer server, string connectionId, IDictionary<string, string> queryString)
        {
            Context = new HubCallerContext(connectionId, queryString);
            Clients = new HubCallerConnectionContext<T>(server, GetType().Name, connectionId);
        }

        public virtual Task OnConnected()
        {
            return Task.FromResult(0);
        }

        public virtual Task OnDisconnected(bool stopCalled)
        {
            return Task.FromResult(0);
        }
    }

    /// <summary>One client connection: its hub and the messages waiting for its event stream.</summary>
    internal class SignalRConnection
    {
        public readonly ConcurrentQueue<string> Messages = new ConcurrentQueue<string>();
        public readonly SemaphoreSlim Waiting = new SemaphoreSlim(0);
        public readonly CancellationTokenSource Closed = new CancellationTokenSource();
        public string HubName;
        public long Cursor;
        public int Disconnected;
    }

    /// <summary>The /signalr endpoint: negotiate, connect (server-sent events), start, send and abort.</summary>
    internal class SignalRServer
    {
        private readonly ConcurrentDictionary<string, SignalRConnection> m_connections = new ConcurrentDictionary<string, SignalRConnection>();

        public IEnumerable<string> ConnectionIds { get { return m_connections.Keys; } }

        public void Send(IEnumerable<string> connectionIds, string hubName, string method, object[] args)
        {
            foreach (var id in connectionIds.ToArray()) {
                SignalRConnection connection;
                if (m_connections.TryGetValue(id, out connection)) {
                    var cursor = Interlocked.Increment(ref connection.Cursor).ToString();
                    connection.Messages.Enqueue(JsonConvert.SerializeObject(new { C = cursor, M = new[] { new { H = hubName, M = method, A = args } } }));
                    connection.Waiting.Release();
                }
            }
        }

        public async Task Invoke(IDictionary<string, object> env, string path)
        {
            var query = Parse((string)env["owin.RequestQueryString"]);
            string token;
            query.TryGetValue("connectionToken", out token);
            switch (path) {
                case "/negotiate":
                    var id = Guid.NewGuid().ToString();
                    // A null KeepAliveTimeout matches this stub, which sends no keep-alives;
                    // SignalR sends them by default.
                    await Write(env, "application/json", JsonConvert.SerializeObject(new {
                        Url = "/signalr", ConnectionToken = id, ConnectionId = id, KeepAliveTimeout = (double?)null,
                        DisconnectTimeout = 30.0, ConnectionTimeout = 110.0, TryWebSockets = false, ProtocolVersion = "1.5",
                        TransportConnectTimeout = 5.0, LongPollDelay = 0.0
                    }));
                    break;
                case "/connect":
                    await Connect(env, token, query);
                    break;
                case "/start":
                    await Write(env, "application/json", "{\"Response\":\"started\"}");
                    break;
                case "/send":
                    string body;
                    using (var reader = new StreamReader((Stream)env["owin.RequestBody"], Encoding.UTF8)) {
                        body = await reader.ReadToEndAsync();
                    }
                    var call = JObject.Parse(Parse(body)["data"]);
                    await Write(env, "application/json", Call(token, query, call));
                    break;
                case "/abort":
                    SignalRConnection connection;
                    if (m_connections.TryGetValue(token, out connection)) {
                        await Disconnect(token, connection, query, true);
                    }
                    env["owin.ResponseStatusCode"] = 200;
                    break;
                // /reconnect and /poll get a 404 here, unlike SignalR, which serves them.
                default:
                    env["owin.ResponseStatusCode"] = 404;
                    break;
            }
        }

        private async Task Connect(IDictionary<string, object> env, string token, IDictionary<string, string> query)
        {
            var hubs = JArray.Parse(query["connectionData"]);
            // Only the first hub in connectionData gets OnConnected, unlike SignalR, which calls
            // it on each listed hub.
            var connection = new SignalRConnection { HubName = (string)hubs[0]["Name"] };
            m_connections[token] = connection;
            var hub = Hub(connection.HubName, token, query);
            await hub.OnConnected();

            env["owin.ResponseStatusCode"] = 200;
            ((IDictionary<string, string[]>)env["owin.ResponseHeaders"])["Content-Type"] = new[] { "text/event-stream" };
            var body = (Stream)env["owin.ResponseBody"];
            var cancelled = CancellationTokenSource.CreateLinkedTokenSource((CancellationToken)env["owin.CallCancelled"], connection.Closed.Token).Token;
            try {
                await Event(body, "initialized");
                await Event(body, JsonConvert.SerializeObject(new { C = Interlocked.Increment(ref connection.Cursor).ToString(), S = 1, M = new object[0] }));
                while (true) {
                    await connection.Waiting.WaitAsync(cancelled);
                    string message;
                    while (connection.Messages.TryDequeue(out message)) {
                        await Event(body, message);
                    }
                }
            }
            catch (Exception) {
                // The event stream closed: the client is gone, or it aborted.
            }
            // OnDisconnected runs as soon as the stream ends, unlike SignalR, which first waits
            // out the disconnect timeout.
            await Disconnect(token, connection, query, false);
        }

        private string Call(string token, IDictionary<string, string> query, JObject call)
        {
            var id = (string)call["I"];
            try {
                var hub = Hub((string)call["H"], token, query);
                var args = (JArray)call["A"];
                var method = hub.GetType().GetMethods().First(m => string.Equals(m.Name, (string)call["M"], StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == args.Count);
                var parameters = method.GetParameters();
                var result = method.Invoke(hub, args.Select((arg, i) => arg.ToObject(parameters[i].ParameterType)).ToArray());
                if (method.ReturnType == typeof(void)) {
                    return JsonConvert.SerializeObject(new { I = id });
                }
                // A returned Task is serialized as it is, unlike SignalR, which awaits it and
                // sends its result.
                return JsonConvert.SerializeObject(new { I = id, R = result });
            }
            catch (Exception e) {
                var error = e is TargetInvocationException ? e.InnerException : e;
                // The exception message always reaches the client, unlike SignalR, which sends a
                // generic message unless detailed errors are enabled.
                return JsonConvert.SerializeObject(new { I = id, E = error.Message });
            }
        }

        private async Task Disconnect(string token, SignalRConnection connection, IDictionary<string, string> query, bool stopCalled)
        {
            if (Interlocked.Exchange(ref connection.Disconnected, 1) == 1) {
                return;
            }
            SignalRConnection removed;
            m_connections.TryRemove(token, out removed);
            connection.Closed.Cancel();
            await Hub(connection.HubName, token, query).OnDisconnected(stopCalled);
        }

        private IHub Hub(string name, string connectionId, IDictionary<string, string> query)
        {
            var hub = GlobalHost.DependencyResolver.CreateHub(name);
            hub.Bind(this, connectionId, query);
            return hub;
        }

        private static async Task Event(Stream body, string data)
        {
            var bytes = Encoding.UTF8.GetBytes("data: " + data + "\n\n");
            await body.WriteAsync(bytes, 0, bytes.Length);
            await body.FlushAsync();
        }

        private static async Task Write(IDictionary<string, object> env, string contentType, string text)
        {
            env["owin.ResponseStatusCode"] = 200;
            ((IDictionary<string, string[]>)env["owin.ResponseHeaders"])["Content-Type"] = new[] { contentType };
            var bytes = Encoding.UTF8.GetBytes(text);
            await ((Stream)env["owin.ResponseBody"]).WriteAsync(bytes, 0, bytes.Length);
        }

        /// <summary>Reads a query string or form body: name=value pairs joined by '&amp;'.</summary>
        private static IDictionary<string, string> Parse(string text)
        {
            return (text ?? "").Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(pair => pair.Split(new[] { '=' }, 2))
                .ToDictionary(pair => Uri.UnescapeDataString(pair[0].Replace('+', ' ')),
                              pair => pair.Length > 1 ? Uri.UnescapeDataString(pair[1].Replace('+', ' ')) : "", StringComparer.OrdinalIgnoreCase);
        }
    }
}

namespace Owin
{
    using AppFunc = Func<IDictionary<string, object>, Task>;

    public static class OwinExtensions
    {
        /// <summary>Serves the registered hubs at /signalr.</summary>
        public static IAppBuilder MapSignalR(this IAppBuilder builder)
        {
            var server = new SignalRServer();
            return builder.Use(new Func<AppFunc, AppFunc>(next => env => {
                var path = (string)env["owin.RequestPath"];
                return path.StartsWith("/signalr/") ? server.Invoke(env, path.Substring("/signalr".Length)) : next(env);
            }));
        }
    }
}
