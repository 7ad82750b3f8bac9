/*
 * A Web API controller maps the tile, z-stack and resource routes onto callbacks on the injected
 * PeerServer. Each action creates a 404 response and passes it to the matching callback to fill
 * in. It then returns that same object, so the client gets NotFound unless the callback changes
 * it.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace p2p.Controllers {
    public class GeneralController : ApiController {

        private PeerServer m_peerServer;

        public GeneralController(PeerServer peerServer) {
            m_peerServer = peerServer;
        }


        [Route("tile/{scan}/{zoom:int}/{x:int}/{y:int}")]
        public HttpResponseMessage GetTile(string scan, int zoom, int x, int y) {
            HttpResponseMessage result = Request.CreateResponse(HttpStatusCode.NotFound);
            // The arguments go x, y, zoom, which differs from the route's zoom, x, y order.
            m_peerServer.OnTileRequestedFunc(scan, x, y, zoom, result);
            return result;
        }

        [Route("stack/{zstack}/{level:int}/{stack:int}")]
        public HttpResponseMessage GetZFrame(string zstack, int level, int stack) {
            HttpResponseMessage result = Request.CreateResponse(HttpStatusCode.NotFound);
            m_peerServer.OnZFrameRequestedFunc(zstack, level, stack, result);
            return result;
        }

        [Route("resource/{id}")]
        public HttpResponseMessage GetResource(string id) {
            HttpResponseMessage result = Request.CreateResponse(HttpStatusCode.NotFound);
            m_peerServer.OnResourceRequestedFunc(id, result);
            return result;
        }
    }
}
