/*
 * Hosts the peer network on this machine. A Kestrel web host, bridged to OWIN, serves
 * attribute-routed Web API controllers and a SignalR endpoint on all interfaces, using the first
 * of ports 5000, 8080 and 80 that starts. The server is its own peer, so ServerPeer and
 * CurrentPeer are the same object. PeerHub instances are built with a reference to this server and
 * call back into OnConnected, OnDisconnected and OnNotifiedFromClient. Those methods maintain a
 * map from peer Id to client proxy plus a locked peer list, and raise the matching events. Notify,
 * NotifyAll and Stop reach clients through the stored proxies.
 */
using FM.IceLink;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Owin;
using Microsoft.AspNet.SignalR;
using Owin;
using p2p.Controllers;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dispatcher;

namespace p2p {
    public class PeerServer : IPeerConnection, IHttpControllerActivator {
        /// <summary>
        /// Guarded by locking on itself; GetPeers hands out a copy, so callers never see it change.
        /// </summary>
        private readonly LinkedList<Peer> Peers = new LinkedList<Peer>();
        /// <summary>
        /// Keyed by Peer.Id. PeerHub reads it through Users to forward notifications from one
        /// client to another.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, IPeerHubClient> m_users = new ConcurrentDictionary<Guid, IPeerHubClient>();
        private IWebHost m_host;

        public Peer CurrentPeer { get; }
        /// <summary>
        /// PeerHub.NotifyPeer compares the target against this to decide whether a notification is
        /// meant for the server itself.
        /// </summary>
        public Peer ServerPeer { get { return CurrentPeer; } }
        public int Port { get; private set; }

        public event NotifiedDelegate OnNotified;
        public event PeersChangedHandler OnPeerConnected;
        public event PeersChangedHandler OnPeerDisconnected;

        /*
         * functions for getting the frames from the streamclient
         */
        public TileRequestDelegate OnTileRequestedFunc { get; set; }
        public ZFrameRequestDelegate OnZFrameRequestedFunc { get; set; }
        public ResourceRequestDelegate OnResourceRequestedFunc { get; set; }
        public ConcurrentDictionary<Guid, IPeerHubClient> Users { get { return m_users; } }

        public static string[] getNetworkInterfaces()
        {
            // returns list of local ip addresses(for ipv4 only)
            return LocalNetwork.GetIPAddresses(new AddressType[] { AddressType.IPv4 });
        }

        public PeerServer(Peer i_currentPeer) {
            CurrentPeer = i_currentPeer;
            System.Net.ServicePointManager.DefaultConnectionLimit = 10;

            // The hub factory goes into the static GlobalHost resolver before the host starts, so
            // every hub built for incoming calls holds this server.
            GlobalHost.DependencyResolver.Register(typeof(PeerHub), () => new PeerHub(this));


            // Same port order as PeerClient, which lets a client find a server without being told
            // the port.
            if(!_TryConnect(5000) &&
               !_TryConnect(8080) &&
               !_TryConnect(80))
                throw new Exception("Could not start the server.");
        }

        ~PeerServer() {
            Stop();
        }


        private bool _TryConnect(int i_port) {
            try {
                // The * host binds every local interface at the given port.
                m_host = new WebHostBuilder()
                    .UseUrls($"http://*:{i_port}")
                    .UseKestrel()
                    .Configure((app) => {
                        app.UseAppBuilder((appBuilder) => {
                            HttpConfiguration t_config = new HttpConfiguration();
                            t_config.MapHttpAttributeRoutes();
                            // Makes this object the Web API controller activator, so every
                            // controller construction goes through Create below.
                            t_config.Services.Replace(typeof(IHttpControllerActivator), this);
                            appBuilder.UseWebApi(t_config);

                            // MapSignalR serves hubs at the default /signalr path, which is where
                            // a HubConnection built from just host and port connects.
                            appBuilder.MapSignalR();
                        });
                    })
                    .Build();
                // A failure to build or start the host lands in the catch, which disposes the
                // partial host so the next port can be tried.
                m_host.Start();
                Port = i_port;
            }
            catch (Exception) {
                m_host?.Dispose();
                m_host = null;
                return false;
            }
            
            return true;
        }

        public void Stop() {
            // Each connected client is told to stop before the host goes away; on the client this
            // closes the connection and raises OnStreamAborted.
            foreach (KeyValuePair<Guid, IPeerHubClient> kvp in m_users) {
                kvp.Value.StopClient();
            }
            m_host?.Dispose();
            m_host = null;
        }

        public Peer[] GetPeers() {
            Peer[] peers;
            lock (Peers) {
                peers = Peers.ToArray();
            }
            return peers;
        }

        /// <summary>
        /// Unknown peer ids are ignored, and Sender is overwritten on the caller's object.
        /// </summary>
        public void Notify(Peer i_peer, PeerNotification i_notification) {
            i_notification.Sender = CurrentPeer;
            IPeerHubClient t_user;
            if (m_users.TryGetValue(i_peer.Id, out t_user)) {// in case a server wants to notify its client.
                t_user.OnNotified(i_notification);
            }
        }

        public void NotifyAll(PeerNotification i_notification) {
            i_notification.Sender = CurrentPeer;
            foreach (KeyValuePair<Guid, IPeerHubClient> kvp in m_users) {
                kvp.Value.OnNotified(i_notification);
            }
        }

        public void OnConnected(Peer i_peer, IPeerHubClient i_user) {
            // GetOrAdd keeps the first proxy stored for an Id, so a second join under the same Id
            // keeps the old proxy, though the Peer is still appended to the list.
            m_users.GetOrAdd(i_peer.Id, i_user);
            lock (Peers) {
                Peers.AddLast(i_peer);
            }
            OnPeerConnected?.Invoke(i_peer);
        }

        public void OnDisconnected(Peer i_peer) {
            IPeerHubClient t_user;
            // TryRemove returns false without throwing when the Id is absent.
            m_users.TryRemove(i_peer.Id, out t_user);
            lock (Peers) {
                // Remove matches by Id through Peer's IEquatable, so the Peer freshly built by the
                // hub removes the stored one.
                Peers.Remove(i_peer);
            }
            OnPeerDisconnected?.Invoke(i_peer);
        }

        public void OnNotifiedFromClient(PeerNotification i_notification) {
            OnNotified?.Invoke(i_notification);
        }

        /*
         * Called when a new instance of controller is needed.
         * Allows injection of dependencies to controllers other than passing throug through static variables.
         */
        public IHttpController Create(HttpRequestMessage request, HttpControllerDescriptor controllerDescriptor, Type controllerType) {
            // Only GeneralController is built, with this server injected; every other controller
            // type gets null.
            if (controllerType == typeof(GeneralController)) {
                return new GeneralController(this);
            }
            else {
                return null;
            }
        }
    }
}
