/*
 * Callback signatures for tile, z-stack frame and resource requests. Each takes an
 * HttpResponseMessage that the handler can fill in place of a return value.
 */
using System.Net.Http;

namespace p2p.Controllers
{
    public delegate void TileRequestDelegate(string scanID, int x, int y, int z, HttpResponseMessage dataPtr);
    public delegate void ZFrameRequestDelegate(string zstackID, int level, int stack, HttpResponseMessage dataPtr);
    public delegate void ResourceRequestDelegate(string id, HttpResponseMessage dataPtr);
}
