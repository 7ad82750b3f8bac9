/*
 * Raw frame bytes pushed in by a caller become BGR video frames raised into the IceLink pipeline.
 * DoStart and DoStop only set or clear a started flag and resolve their promise at once. sendFrame
 * reads that flag to drop frames while stopped.
 */
using FM.IceLink;
using System.Runtime.CompilerServices;


namespace p2p {
    public class CameraVideoSource : VideoSource {


        bool m_started;

        public CameraVideoSource(StreamServer streamServer)
            : base(VideoFormat.Bgr) {

        }

        protected override Future<object> DoStart() {
            Promise<object> promise = new Promise<object>();

            m_started = true;
            promise.Resolve(null);

            return promise;
        }

        protected override Future<object> DoStop() {
            Promise<object> promise = new Promise<object>();

            m_started = false;
            promise.Resolve(null);

            return promise;
        }

        /// <summary>
        /// Returns -1 while stopped, otherwise the raised frame's timestamp. The data must already
        /// be BGR at the given width and height, because no conversion happens here.
        /// </summary>
        public long sendFrame(int width, int height, byte[] data) {
            if(!m_started){
                return -1;
            }
            var buffer = DataBuffer.Wrap(data);
            var frame = new VideoFrame(new VideoBuffer(width, height, buffer, OutputFormat));
            RaiseFrame(frame);
            return frame.Timestamp;
        }

        public override string Label {
            get { return "CameraVideoSource"; }
        }





    }
}
