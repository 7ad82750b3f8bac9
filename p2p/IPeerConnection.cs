namespace p2p
{
    /// <summary>
    /// Signalling link used to exchange offers and answers with other peers.
    /// </summary>
    public interface IPeerConnection
    {
        event NotifiedDelegate OnNotified;
        event PeersChangedHandler OnPeerConnected;
        event PeersChangedHandler OnPeerDisconnected;
        Peer CurrentPeer { get; }
        Peer ServerPeer { get; }
        int Port { get; }

        /// <summary>
        /// Used to de-initialize the client. Typically called whenever an error occurs.
        /// </summary>
        void Stop();

        /// <summary>
        /// Sends a notification to another peer.
        /// </summary>
        /// <param name="i_peer"></param>
        /// <param name="i_notification"></param>
        void Notify(Peer i_peer, PeerNotification i_notification);
    }
}
