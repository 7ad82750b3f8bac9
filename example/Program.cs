/*
 * Exercises the p2p classes in one process. The server's tile callback fills each HTTP response it
 * is handed, and both notification handlers signal one shared countdown that Main waits on before
 * it lists the peers and fetches a tile.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using p2p;

namespace example
{
    /// <summary>
    /// Starts a peer server with a tile callback, joins a client to it, sends a notification each
    /// way, lists the peers, fetches a tile over HTTP and stops.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Loopback is the default, so with no arguments the client and the tile URL both reach
            // the server on this machine.
            var serverIp = args.Length > 0 ? args[0] : "127.0.0.1";
            // One signal is expected from each side's handler. The 10-second wait below returns
            // even if a notification never arrives, and its result is not checked, so the run goes
            // on regardless.
            var received = new CountdownEvent(2);

            var server = new PeerServer(new Peer("server"));
            server.OnTileRequestedFunc = (scan, x, y, zoom, response) => {
                response.StatusCode = HttpStatusCode.OK;
                response.Content = new StringContent(string.Format("tile {0} x={1} y={2} zoom={3}", scan, x, y, zoom));
            };
            server.OnNotified += n => { Console.WriteLine("server got '{0}' from {1}", n.Message, n.Sender.Name); received.Signal(); };
            Console.WriteLine("server listening on port {0}", server.Port);

            var client = new PeerClient(new Peer("client"), serverIp, n => { Console.WriteLine("client got '{0}' from {1}", n.Message, n.Sender.Name); received.Signal(); });
            client.Notify(client.ServerPeer, new PeerNotification("hello", "hello server"));
            server.Notify(client.CurrentPeer, new PeerNotification("hello", "hello client"));
            received.Wait(TimeSpan.FromSeconds(10));

            Console.WriteLine("peers on the server: {0}", string.Join(", ", server.GetPeers().Select(p => p.Name)));
            using (var http = new HttpClient()) {
                Console.WriteLine(http.GetStringAsync(string.Format("http://{0}:{1}/tile/scan1/3/10/20", serverIp, server.Port)).Result);
            }

            client.Stop();
            server.Stop();
        }
    }
}
