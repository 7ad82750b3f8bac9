/*
 * Drives PeerServer and PeerClient end to end: each test starts a server, joins clients and checks
 * ports, membership, notifications, HTTP routes and the stream classes. Events may come from other
 * threads, so handlers feed BlockingCollections and Next waits on them with a timeout instead of
 * sleeping. StartServer and Join record what they create, and Dispose reads that after each test
 * to stop the clients first and then the server.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using p2p;
using Xunit;

namespace tests
{
    /// <summary>
    /// Servers and clients joined over 127.0.0.1 as the program joins them; what a test starts is
    /// stopped after it, whether it passed or not.
    /// </summary>
    public class PeerTests : IDisposable
    {
        /// <summary>
        /// Join adds a client only after its constructor returns, so a client that fails to connect
        /// is never stopped in Dispose.
        /// </summary>
        readonly List<PeerClient> m_clients = new List<PeerClient>();
        /// <summary>
        /// Holds only the latest server, since each StartServer overwrites it; an earlier server
        /// must be stopped by the test itself.
        /// </summary>
        PeerServer m_server;

        PeerServer StartServer()
        {
            return m_server = new PeerServer(new Peer("server"));
        }

        PeerClient Join(string name, NotifiedDelegate onNotified = null)
        {
            var client = new PeerClient(new Peer(name), "127.0.0.1", onNotified ?? (n => { }));
            m_clients.Add(client);
            return client;
        }

        public void Dispose()
        {
            m_clients.ForEach(client => client.Stop());
            m_server?.Stop();
        }

        static T Next<T>(BlockingCollection<T> items)
        {
            T item;
            // Waits at most 10000 ms (10 s) for an item handed over from another thread, failing
            // with a message instead of hanging the run.
            Assert.True(items.TryTake(out item, 10000), "nothing arrived");
            return item;
        }

        [Fact]
        public void ServerTakesTheFirstFreePort()
        {
            Assert.Equal(5000, StartServer().Port);
            // The server must let go of port 5000 before the listener below can bind it.
            m_server.Stop();

            // With 5000 held the server settles on 8080, and with 5000, 8080 and 80 all held it
            // throws.
            var taken = new[] { 5000, 8080, 80 }.Select(port => new TcpListener(IPAddress.Any, port)).ToList();
            try {
                taken[0].Start();
                Assert.Equal(8080, StartServer().Port);
                m_server.Stop();

                taken[1].Start();
                taken[2].Start();
                Assert.Equal("Could not start the server.", Assert.Throws<Exception>(() => StartServer()).Message);
            }
            finally {
                // Releases the ports even when an assertion fails, so later tests can start on
                // 5000 again.
                taken.ForEach(listener => listener.Stop());
            }
        }

        [Fact]
        public void ClientWithNoServerCannotConnect()
        {
            Assert.Equal("Could not reach server.", Assert.Throws<Exception>(() => Join("client")).Message);
            Assert.Equal("Could not reach server.", Assert.Throws<Exception>(() => new PeerClient(new Peer("client"), "", n => { })).Message);
        }

        [Fact]
        public void ClientsJoinSeeEachOtherAndLeave()
        {
            var server = StartServer();
            var serverJoined = new BlockingCollection<Peer>();
            var serverLeft = new BlockingCollection<Peer>();
            server.OnPeerConnected += serverJoined.Add;
            server.OnPeerDisconnected += serverLeft.Add;

            var first = Join("first");
            Assert.Equal(5000, first.Port);
            Assert.Equal(server.CurrentPeer.Id, first.ServerPeer.Id);
            Assert.Equal("server", first.ServerPeer.Name);
            Assert.Equal(first.CurrentPeer.Id, Next(serverJoined).Id);
            // first subscribes only after joining, so the first join it can see is second's.
            var firstJoined = new BlockingCollection<Peer>();
            var firstLeft = new BlockingCollection<Peer>();
            first.OnPeerConnected += firstJoined.Add;
            first.OnPeerDisconnected += firstLeft.Add;

            var second = Join("second");
            // A client's list holds the other clients but neither itself nor the server, while the
            // server lists its clients in the order they joined.
            Assert.Equal(new[] { first.CurrentPeer.Id }, second.GetPeers().Select(p => p.Id));
            Assert.Equal("second", Next(firstJoined).Name);
            Assert.Equal(second.CurrentPeer.Id, Next(serverJoined).Id);
            Assert.Equal(new[] { "first", "second" }, server.GetPeers().Select(p => p.Name));
            Assert.Equal(new[] { "second" }, first.GetPeers().Select(p => p.Name));

            second.Stop();
            // Stopping a client is reported both to the server and to the client still connected.
            Assert.Equal(second.CurrentPeer.Id, Next(serverLeft).Id);
            Assert.Equal(second.CurrentPeer.Id, Next(firstLeft).Id);
            Assert.Equal(new[] { "first" }, server.GetPeers().Select(p => p.Name));
            Assert.Empty(first.GetPeers());
        }

        [Fact]
        public void NotificationsReachTheirPeersStampedWithTheSender()
        {
            var server = StartServer();
            var atServer = new BlockingCollection<PeerNotification>();
            var atFirst = new BlockingCollection<PeerNotification>();
            var atSecond = new BlockingCollection<PeerNotification>();
            server.OnNotified += atServer.Add;
            var first = Join("first", atFirst.Add);
            var second = Join("second", atSecond.Add);

            first.Notify(first.ServerPeer, new PeerNotification("tag", "to server"));
            var notification = Next(atServer);
            // The sender is not passed to PeerNotification; it arrives set to the peer that called
            // Notify.
            Assert.Equal(new[] { "tag", "to server", "first" }, new[] { notification.Tag, notification.Message, notification.Sender.Name });

            server.Notify(second.CurrentPeer, new PeerNotification("tag", "to second"));
            notification = Next(atSecond);
            Assert.Equal(new[] { "to second", "server" }, new[] { notification.Message, notification.Sender.Name });

            server.NotifyAll(new PeerNotification("tag", "to all"));
            Assert.Equal("to all", Next(atFirst).Message);
            Assert.Equal("to all", Next(atSecond).Message);

            first.Notify(second.CurrentPeer, new PeerNotification("tag", "to second from first"));
            notification = Next(atSecond);
            Assert.Equal(new[] { "to second from first", "first" }, new[] { notification.Message, notification.Sender.Name });
            // These checks do not wait, so they catch only notifications that have already reached
            // the wrong peer.
            Assert.Empty(atFirst);
            Assert.Empty(atServer);
        }

        [Fact]
        public void ServerStopAbortsItsClients()
        {
            var server = StartServer();
            var aborted = new BlockingCollection<string>();
            Join("first").OnStreamAborted += () => aborted.Add("first");
            Join("second").OnStreamAborted += () => aborted.Add("second");

            server.Stop();

            // The two abort callbacks may come in either order, so the names are sorted before
            // comparing.
            Assert.Equal(new[] { "first", "second" }, new[] { Next(aborted), Next(aborted) }.OrderBy(n => n));
        }

        [Fact]
        public void RoutesAnswerWithWhatTheCallbacksPutInTheResponse()
        {
            var server = StartServer();
            // The tile route puts zoom before x and y: tile/scan1/3/10/20 gives scan1, x 10, y 20,
            // zoom 3, echoed as scan1,10,20,3.
            server.OnTileRequestedFunc = (scan, x, y, zoom, response) => {
                response.StatusCode = HttpStatusCode.OK;
                response.Content = new StringContent(string.Join(",", scan, x, y, zoom));
            };
            server.OnZFrameRequestedFunc = (zstack, level, stack, response) => {
                response.StatusCode = HttpStatusCode.OK;
                response.Content = new StringContent(string.Join(",", zstack, level, stack));
            };
            // This callback leaves the response untouched, and the request below then answers 404.
            server.OnResourceRequestedFunc = (id, response) => { };

            using (var http = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:5000/") }) {
                Assert.Equal("scan1,10,20,3", http.GetStringAsync("tile/scan1/3/10/20").Result);
                Assert.Equal("z1,2,7", http.GetStringAsync("stack/z1/2/7").Result);
                Assert.Equal(HttpStatusCode.NotFound, http.GetAsync("resource/r1").Result.StatusCode);
            }
        }

        [Fact]
        public void FrameStreamingStopsAtTheLicenceCheck()
        {
            var server = StartServer();
            var client = Join("client");

            // Both constructors fail with a message mentioning the licence; ThrowsAny also accepts
            // exception subclasses.
            Assert.Contains("licence", Assert.ThrowsAny<Exception>(() => new StreamServer(server)).Message);
            Assert.Contains("licence", Assert.ThrowsAny<Exception>(() => new StreamClient(client)).Message);
        }
    }
}
