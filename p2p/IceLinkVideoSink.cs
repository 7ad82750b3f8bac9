/*
 * An IceLink video sink that reports a fixed label and keeps the format passed to its constructor,
 * which it also hands to the base sink; processing a frame and destroying the sink have no effect.
 */
using FM.IceLink;

namespace p2p {
    public class IceLinkVideoSink : VideoSink {
        public override string Label {
            get { return "IceLinkVideoSink"; }
        }

        public VideoFormat OutputFormat { get; }

        public IceLinkVideoSink(VideoFormat i_format) : base(i_format) {
            OutputFormat = i_format;
        }

        protected override void DoDestroy() {
        }

        protected override void DoProcessFrame(VideoFrame frame, VideoBuffer inputBuffer) {

        }
    }

}
