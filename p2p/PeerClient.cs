/*
 * Connects this peer to a SignalR PeerHub as a client, trying ports 5000, 8080 and 80 in turn and
 * throwing if none answers. On connecting it identifies itself through the query string, then
 * fetches the server's peer and the current peer list. After that it keeps the list in step with
 * the hub's connect and disconnect pushes. Notifications go out through the hub's NotifyPeer
 * method and come in as OnNotified events, and a StopClient push closes the connection and raises
 * OnStreamAborted. The peer list is shared between SignalR callbacks and callers, and it is only
 * touched under its own lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNet.SignalR.Client;

namespace p2p {
    public class PeerClient : IPeerConnection {
        /// <summary>
        /// Guarded by locking on itself. CurrentPeer is left out when the list is seeded from the
        /// server, but later connect pushes are appended as they arrive.
        /// </summary>
        private readonly LinkedList<Peer> Peers = new LinkedList<Peer>();

        private HubConnection m_connection;
        private IHubProxy m_hubProxy;

        public Peer CurrentPeer { get; }
        public Peer ServerPeer { get; internal set; }
        public int Port { get; private set; }

        public event VoidEventHandler OnStreamAborted;
        public event NotifiedDelegate OnNotified;
        public event PeersChangedHandler OnPeerConnected;
        public event PeersChangedHandler OnPeerDisconnected;

        public PeerClient(Peer i_currentPeer, string i_serverIp, NotifiedDelegate onNotifiedFunction) {
            CurrentPeer = i_currentPeer;
            OnNotified += onNotifiedFunction;
            // Raises the process-wide limit on concurrent HTTP connections per endpoint; it
            // applies to every ServicePoint created afterwards, not just this client's.
            System.Net.ServicePointManager.DefaultConnectionLimit = 10;

            // Short-circuit evaluation means each port is tried only if the previous one failed,
            // and the port that worked ends up in Port.
            if(!_TryConnect(i_serverIp, 5000) &&
               !_TryConnect(i_serverIp, 8080) &&
               !_TryConnect(i_serverIp, 80))
                throw new Exception("Could not reach server.");
        }

        /// <summary>
        /// Runs Stop when the object is collected without an explicit Stop.
        /// </summary>
        ~PeerClient() {
            Stop();
        }

        public void Stop() {
            if (m_connection == null) return;
            m_connection.Stop();
            m_connection?.Dispose();
            m_connection = null;
        }

        public Peer[] GetPeers() {
            Peer[] peers;
            lock (Peers) {
                peers = Peers.ToArray();
            }
            return peers;
        }

        /// <summary>
        /// Overwrites Sender on the caller's notification object. The hub call's task is not waited
        /// on, so a failed send does not surface here.
        /// </summary>
        public void Notify(Peer i_peer, PeerNotification i_notification) {
            i_notification.Sender = CurrentPeer;
            m_hubProxy.Invoke("NotifyPeer", i_peer, i_notification);
        }
        
        private void _StopClient() {
            Stop();
            OnStreamAborted?.Invoke();
        }

        private bool _TryConnect(string i_serverIp, int i_port) {
            try {
                // The id and name query values are what PeerHub.OnConnected parses to rebuild this
                // Peer on the server side.
                m_connection = new HubConnection(string.Format("http://{0}:{1}", i_serverIp, i_port), new Dictionary<string, string> { { "id", CurrentPeer.Id.ToString() }, { "name", CurrentPeer.Name } });
                m_hubProxy = m_connection.CreateHubProxy("PeerHub");
                // Handlers are attached before Start, so the proxy is already subscribed when the
                // connection opens.
                m_hubProxy.On("StopClient", _StopClient);
                m_hubProxy.On<PeerNotification>("OnNotified", _OnNotified);
                m_hubProxy.On<Peer>("OnPeerConnected", _OnPeerConnected);
                m_hubProxy.On<Peer>("OnPeerDisconnected", _OnPeerDisconnected);
                m_connection.Start().Wait();
                Port = i_port;
            }
            catch (Exception) {
                m_hubProxy = null;
                // Only a connection that ended up Disconnected is disposed here. In every case
                // both fields are cleared, so the next port starts fresh.
                if (m_connection?.State == ConnectionState.Disconnected)
                    m_connection.Dispose();
                m_connection = null;
                return false;
            }

            {
                // This query and the GetPeers one below block the constructor's thread until the
                // server replies.
                var t_task = m_hubProxy.Invoke<Peer>("GetServerPeer");
                t_task.Wait();
                ServerPeer = t_task.Result;
            }

            {
                var t_task = m_hubProxy.Invoke<Peer[]>("GetPeers");
                t_task.Wait();
                lock (Peers) {
                    foreach (var t_peer in t_task.Result) {
                        // Equals matches by Id, so the hub's own record of this client is skipped.
                        if (!t_peer.Equals(CurrentPeer))
                            Peers.AddLast(t_peer);
                    }
                }
            }

            return true;
        }

        private void _OnNotified(PeerNotification i_notification) {
            OnNotified?.Invoke(i_notification);
        }

        private void _OnPeerConnected(Peer i_peer) {
            lock (Peers) {
                // There is no check for an existing entry, so a peer announced twice is listed
                // twice.
                Peers.AddLast(i_peer);
            }
            OnPeerConnected?.Invoke(i_peer);
        }

        private void _OnPeerDisconnected(Peer i_peer) {
            lock (Peers) {
                // Removes the first entry with the same Id. An unknown peer leaves the list
                // unchanged, but the event still fires.
                Peers.Remove(i_peer);
            }
            OnPeerDisconnected?.Invoke(i_peer);
        }
    }
}
