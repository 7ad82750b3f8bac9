/*
 * A server-side SignalR hub that relays between PeerClient connections and the PeerServer it is
 * constructed with. Joining and leaving peers are rebuilt from the id and name query values,
 * registered with or removed from the server, and announced to every other connection. NotifyPeer
 * routes a notification either to the server itself or to the target client's proxy.
 */
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;

namespace p2p {
    public class PeerHub : Hub<IPeerHubClient> {
        private PeerServer m_server;

        public PeerHub(PeerServer i_server) {
            m_server = i_server;
        }

        /// <summary>
        /// A target that is neither the server peer nor a registered user is dropped without error.
        /// </summary>
        public void NotifyPeer(Peer i_peer, PeerNotification i_notification) {
            if (i_peer.Equals(m_server.ServerPeer)) {// in case a client wants to notify its server.
                m_server.OnNotifiedFromClient(i_notification);
            }
            else {
                IPeerHubClient t_user;
                if (m_server.Users.TryGetValue(i_peer.Id, out t_user)) {
                    t_user.OnNotified(i_notification);
                }
            }
        }

        public Peer GetServerPeer() {
            return m_server.ServerPeer;
        }

        public Peer[] GetPeers() {
            return m_server.GetPeers();
        }

        public override Task OnConnected() {
            // Guid.Parse throws when the id query value is missing or not a Guid.
            var t_peer = new Peer(System.Guid.Parse(Context.QueryString["id"]), Context.QueryString["name"]);
            m_server.OnConnected(t_peer, Clients.Caller);
            // The caller is left out of this broadcast; PeerClient gets the full list through
            // GetPeers after connecting.
            Clients.AllExcept(Context.ConnectionId).OnPeerConnected(t_peer);
            return base.OnConnected();
        }

        public override Task OnDisconnected(bool stopCalled) {
            var t_peer = new Peer(System.Guid.Parse(Context.QueryString["id"]), Context.QueryString["name"]);
            // The Peer is rebuilt from the same query values, and the server's Id-based removal
            // matches it to the stored entry.
            m_server.OnDisconnected(t_peer);
            Clients.AllExcept(Context.ConnectionId).OnPeerDisconnected(t_peer);
            return base.OnDisconnected(stopCalled);
        }
    }
}
