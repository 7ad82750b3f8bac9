/*
 * Checks that the peer server lists this machine's addresses as IPv4 strings, and that the camera
 * source raises frames only between Start and Stop.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using FM.IceLink;
using p2p;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    public class MediaTests
    {
        [Fact]
        public void NetworkInterfacesAreThisMachinesIPv4Addresses()
        {
            var addresses = PeerServer.getNetworkInterfaces();

            Assert.Contains("127.0.0.1", addresses);
            Assert.All(addresses, a => Assert.Equal(AddressFamily.InterNetwork, IPAddress.Parse(a).AddressFamily));
        }

        [Fact]
        public void CameraSourceRaisesBgrFramesOnlyWhileStarted()
        {
            var source = new CameraVideoSource(null);
            VideoFrame raised = null;
            source.OnRaiseFrame += frame => raised = frame;
            // Six bytes fill a 2 by 1 frame at the 3 bytes per pixel of the Bgr format checked
            // below.
            var data = new byte[] { 1, 2, 3, 4, 5, 6 };

            // Before Start, and again after Stop, sendFrame returns -1 and raises nothing.
            Assert.Equal(-1, source.sendFrame(2, 1, data));
            Assert.Null(raised);

            source.Start();
            var timestamp = source.sendFrame(2, 1, data);
            Assert.NotNull(raised);
            Assert.Equal(timestamp, raised.Timestamp);
            Assert.NotEqual(-1, timestamp);
            Assert.Equal(2, raised.Buffer.Width);
            Assert.Equal(1, raised.Buffer.Height);
            Assert.Same(VideoFormat.Bgr, raised.Buffer.Format);
            Assert.Equal(data, raised.Buffer.DataBuffer.Data);

            source.Stop();
            Assert.Equal(-1, source.sendFrame(2, 1, data));
        }
    }
}
