/*
 * Callbacks a peer hub client receives for notifications and for peers joining or leaving, plus a
 * stop call.
 */
namespace p2p
{
    public interface IPeerHubClient
    {
        void StopClient();
        void OnNotified(PeerNotification i_notification);
        void OnPeerConnected(Peer i_peer);
        void OnPeerDisconnected(Peer i_peer);
    }
}
