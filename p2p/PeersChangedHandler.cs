/*
 * Handler signature for a peer connecting or disconnecting, used by both IPeerConnection peer
 * events.
 */
namespace p2p
{
    public delegate void PeersChangedHandler(Peer peer);
}
