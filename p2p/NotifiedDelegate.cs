/*
 * Handler signature for receiving a peer notification, as used by IPeerConnection.OnNotified.
 */
namespace p2p
{
    public delegate void NotifiedDelegate(PeerNotification notification);
}
