namespace p2p
{
    /// <summary>
    /// Base of Peer; nothing uses a member of it.
    /// </summary>
    public class ObservableObject
    {
    }
}
