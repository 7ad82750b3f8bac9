/*
 * Handler signature for a new local frame, carrying pixel bytes, dimensions and position bytes.
 */
namespace p2p
{
    public delegate void NewLocalFrameEventHandler(byte[] frame, int width, int height, byte[] position);
}
