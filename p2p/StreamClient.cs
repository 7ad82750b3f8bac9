/*
 * Receives frames from the server peer over an IceLink data channel and raises NewFrame for each
 * complete one. It creates the offer and local candidates and sends them to the server through the
 * IPeerConnection's notifications, then applies the server's answer and candidates as they arrive.
 * Each frame comes as one header message followed by fixed-size packets, which are copied into a
 * reused buffer. Once the byte count matches the announced size, the frame's sequence number is
 * sent back. A five-second timer resends that sequence number while no message arrives, and a
 * channel that closes or fails without Stop raises FailedConnection.
 */
using FM.IceLink;
using System;

namespace p2p {
    public class StreamClient {
        /// <summary>
        /// The payload size of every data packet except possibly the last one of a frame.
        /// </summary>
        const int PACKET_SIZE = 16000;
        const int MAX_FRAME_SIZE = 240000;
        int m_frameSize;
        int m_sizeOfReceivedPackets;
        byte[] m_intBytes = new byte[4];
        byte[] m_frameSeqNumberBytes = new byte[8];
        /// <summary>
        /// Reused for every frame and handed to NewFrame as it is. Handlers see the full-length
        /// array with only the first frame-size bytes belonging to the current frame, and the
        /// contents change when the next frame arrives.
        /// </summary>
        byte[] m_frameData = new byte[MAX_FRAME_SIZE];
        /// <summary>
        /// The ten floats' raw bytes from the header, passed to NewFrame unparsed.
        /// </summary>
        byte[] m_positionBytes = new byte[10 * sizeof(float)];

        /// <summary>
        /// System.Timers.Timer repeats by default, so while the channel is silent the sequence
        /// number goes out every five seconds. It only starts once a first message has arrived,
        /// because OnReceive is what starts it.
        /// </summary>
        System.Timers.Timer m_timer = new System.Timers.Timer(5000);
        IPeerConnection m_peerConnection;
        DataChannel m_dataChannel;
        Connection m_connection;

        int m_width;
        int m_height;

        public event NewLocalFrameEventHandler NewFrame;
        public event VoidEventHandler FailedConnection;


        bool m_stoppedByUser = false;

        public StreamClient(IPeerConnection i_connection) {
            License.SetKey("YOUR_ICELINK_LICENSE_KEY");
            m_peerConnection = i_connection;
            m_peerConnection.OnNotified += _OnNotified;

            // Datachannel for sending texture data (.z frames)
            m_dataChannel = new DataChannel("data-channel") {
                OnReceive = (DataChannelReceiveArgs e) => {
                    // Stopped while a message is handled and restarted on every exit path, so the
                    // silence interval counts from the last message.
                    m_timer.Stop();
                    var dataLength = e.DataBytes.Data == null ? 0 : e.DataBytes.Data.Length;
                    if (dataLength < 4) {
                        m_timer.Start();
                        return;
                    }
                    Buffer.BlockCopy(e.DataBytes.Data, 0, m_intBytes, 0, 4);
                    // Integers on the wire are big-endian, so the bytes are reversed on
                    // little-endian machines before BitConverter reads them.
                    if (BitConverter.IsLittleEndian)
                        Array.Reverse(m_intBytes);
                    // Zero marks a frame header; any other value is the 1-based index of a data
                    // packet.
                    var numPackets = BitConverter.ToInt32(m_intBytes, 0);
                    if (numPackets == 0) {
                        // A header needs 24 bytes of integers and sequence number plus the 40
                        // position bytes, 64 in all.
                        if (dataLength < 24 + m_positionBytes.Length) {
                            m_timer.Start();
                            return;
                        }
                        // the first 4 bytes are the frame width
                        // the second 4 bytes are the frame height
                        // the third 4 bytes are the frame size
                        Buffer.BlockCopy(e.DataBytes.Data, 4, m_intBytes, 0, 4);
                        if (BitConverter.IsLittleEndian)
                            Array.Reverse(m_intBytes);
                        m_width = BitConverter.ToInt32(m_intBytes, 0);
                        Buffer.BlockCopy(e.DataBytes.Data, 8, m_intBytes, 0, 4);
                        if (BitConverter.IsLittleEndian)
                            Array.Reverse(m_intBytes);
                        m_height = BitConverter.ToInt32(m_intBytes, 0);
                        Buffer.BlockCopy(e.DataBytes.Data, 12, m_intBytes, 0, 4);
                        if (BitConverter.IsLittleEndian)
                            Array.Reverse(m_intBytes);
                        var frameSize = BitConverter.ToInt32(m_intBytes, 0);
                        // A size outside 0 to MAX_FRAME_SIZE is dropped before anything is stored,
                        // so the current frame's state stays as it was.
                        if (frameSize < 0 || frameSize > MAX_FRAME_SIZE) {
                            m_timer.Start();
                            return;
                        }
                        m_frameSize = frameSize;
                        Buffer.BlockCopy(e.DataBytes.Data, 16, m_frameSeqNumberBytes, 0, 8);
                        Buffer.BlockCopy(e.DataBytes.Data, 24, m_positionBytes, 0, m_positionBytes.Length);
                        // Resets the byte count so the new frame's packets are counted from zero;
                        // the sequence number bytes are copied raw and only ever echoed back.
                        m_sizeOfReceivedPackets = 0;
                    }
                    else {
                        // Rejects packets whose start offset lies at or past the end of the frame.
                        // For a 40000-byte frame, index 4 would start at 48000 and is dropped,
                        // while indices 1 to 3 pass.
                        if (numPackets < 0 || (long)(numPackets - 1) * PACKET_SIZE >= m_frameSize) {
                            m_timer.Start();
                            return;
                        }
                        // The last packet is shortened by how far a full packet would overrun the
                        // frame. For 40000 bytes, packet 3 gives 16000 minus (48000 - 40000) =
                        // 8000, while packets 1 and 2 stay at 16000.
                        var packetSize = PACKET_SIZE - MathAssistant.Max(0, numPackets * PACKET_SIZE - m_frameSize);
                        if (packetSize <= 0 || dataLength < 4 + packetSize) {
                            m_timer.Start();
                            return;
                        }
                        // Each packet lands at its fixed offset, so packets may arrive in any
                        // order.
                        Buffer.BlockCopy(e.DataBytes.Data, 4, m_frameData, (numPackets - 1) * PACKET_SIZE, packetSize);
                        m_sizeOfReceivedPackets += packetSize;
                        // Completion is judged by the summed byte count reaching the frame size.
                        // On a match the sequence number goes back as an acknowledgement before
                        // NewFrame fires.
                        if (m_sizeOfReceivedPackets == m_frameSize) {
                            m_dataChannel.SendDataBytes(DataBuffer.Wrap(m_frameSeqNumberBytes));
                            NewFrame?.Invoke(m_frameData, m_width, m_height, m_positionBytes);
                        }
                    }
                    m_timer.Start();
                }
            };

            m_dataChannel.OnStateChange += ((DataChannel i_dataChannel) => {
                if (i_dataChannel.State == DataChannelState.Closed || i_dataChannel.State == DataChannelState.Failed) {
                    // Stop sets the flag first, so a channel that closes because of Stop does not
                    // raise FailedConnection.
                    if (!m_stoppedByUser) {
                        Stop();
                        FailedConnection?.Invoke();
                    }
                }
            });

            // Connection
            var l_stream = new DataStream(m_dataChannel);
            m_connection = new Connection(l_stream);
            // The offer is sent only after it has been set as the local description; the server's
            // reply comes back through _OnNotified as an answer.
            m_connection.CreateOffer().Then(offer => {
                return m_connection.SetLocalDescription(offer);
            }).Then(offer => {
                m_peerConnection.Notify(m_peerConnection.ServerPeer, new PeerNotification("offer", offer.ToJson()));
            });
            // Each candidate is sent to the server peer as its own notification as soon as it is
            // gathered.
            m_connection.OnLocalCandidate += (Connection connection, Candidate candidate) => {
                m_peerConnection.Notify(m_peerConnection.ServerPeer, new PeerNotification("candidate", candidate.ToJson()));
            };

            m_timer.Elapsed += (object sender, System.Timers.ElapsedEventArgs args) => {
                // Sends again the most recently received sequence number, the same bytes that go
                // out when a frame completes.
                m_dataChannel.SendDataBytes(DataBuffer.Wrap(m_frameSeqNumberBytes));
            };
        }

        public void Stop() {
            // Set before Close so that the state change Close triggers is treated as
            // user-initiated.
            m_stoppedByUser = true;
            m_timer.Stop();
            m_connection.Close();
        }

        private void _OnNotified(PeerNotification i_notification) {
            // Notifications from any sender arrive here, and tags other than answer and candidate
            // are ignored.
            switch (i_notification.Tag) {
                case "answer":
                    SessionDescription answer = SessionDescription.FromJson(i_notification.Message);
                    m_connection.SetRemoteDescription(answer);
                    break;
                case "candidate":
                    m_connection.AddRemoteCandidate(Candidate.FromJson(i_notification.Message));
                    break;
            }
        }
    }
}
