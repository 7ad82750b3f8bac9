namespace p2p
{
    /// <summary>
    /// Handler signature for events that carry no arguments and return nothing.
    /// </summary>
    public delegate void VoidEventHandler();
}
