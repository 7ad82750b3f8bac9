using System;
using System.Collections.Generic;
using FM.IceLink;
using System.Collections.Concurrent;

namespace p2p {
    /// <summary>
    /// Sends each frame as one header packet plus numbered data chunks to every open data channel,
    /// and lets a channel take a new frame only after its viewer has answered the previous one.
    /// </summary>
    public class StreamServer {
		const int PACKET_SIZE = 16000;
		// 16KB is the niche where both UDP and TCP can compete, so its send rate is the most efficient.
		// https://dl.acm.org/doi/10.1145/3477295.3477393

		long m_frameSeqNumber;
		/// <summary>
		/// Per-channel cycle: Ready -&gt; IsSending (header sent) -&gt; WaitingForResponse (last
		/// chunk sent) -&gt; Ready (viewer replied).
		/// </summary>
		enum ChannelState {Ready, IsSending, WaitingForResponse};

		private readonly IPeerConnection m_peerConnection;
		/// <summary>
		/// Holds the 24-byte header plus the position bytes, so the position may take at most 40
		/// bytes or the copy into it throws.
		/// </summary>
		private byte[] m_firstPacketData = new byte[64];
		/// <summary>
		/// Four bytes of packet number in front of PACKET_SIZE bytes of data; the whole buffer is
		/// sent every time, so the last chunk carries stale bytes after its data.
		/// </summary>
		private byte[] m_packetData = new byte[PACKET_SIZE+4];
		private ConcurrentDictionary<DataChannel, ChannelState> m_dataChannelCollection = new ConcurrentDictionary<DataChannel, ChannelState>();
		private Dictionary<Guid, Connection> m_clientConnections = new Dictionary<Guid, Connection>();

		public StreamServer(IPeerConnection i_connection) {
			License.SetKey("YOUR_ICELINK_LICENSE_KEY");
		  m_peerConnection = i_connection;
			m_peerConnection.OnNotified += _OnNotified;
		}

		public void Stop() {
			foreach(var x in m_clientConnections) x.Value.Close();
		}

		/// <summary>
		/// Returns at once when no viewer is connected, so the sequence number only counts frames
		/// that were actually sent.
		/// </summary>
		public void newFrameArrived(byte[] position, int width, int height, byte[] data) {
			if (m_dataChannelCollection.Count == 0) {
				return;
			}
			m_frameSeqNumber++; // this number is for the clients so they can order and check for missing packets.

			// First Packet format:
			// 0: FrameNumber (always 0)
			// 4: Frame Width
			// 8: Frame Height
			// 12: JPEG Data Length
			// 16: Sequence Number
			// 24: position data

			// Following Packet format:
			// 0: Packet Number, the last packet carries the total packet count
			// 4: variable length data (last packet might be smaller then others)

			byte[] length_data = BitConverter.GetBytes(data.Length);
			byte[] width_data = BitConverter.GetBytes(width);
			byte[] height_data = BitConverter.GetBytes(height);
			// Header field 0 is zero, so it needs no byte reversal.
			byte[] zero_data = BitConverter.GetBytes(0);
			// The sequence number is not reversed, so it goes out in machine byte order while
			// width, height and length go out big-endian.
			byte[] frameNum_data = BitConverter.GetBytes(m_frameSeqNumber);
			if (BitConverter.IsLittleEndian) {
				Array.Reverse(length_data);
				Array.Reverse(width_data);
				Array.Reverse(height_data);
			}

			Buffer.BlockCopy(zero_data, 0, m_firstPacketData, 0, 4);
			Buffer.BlockCopy(width_data, 0, m_firstPacketData, 4, 4);
			Buffer.BlockCopy(height_data, 0, m_firstPacketData, 8, 4);
			Buffer.BlockCopy(length_data, 0, m_firstPacketData, 12, 4);
			Buffer.BlockCopy(frameNum_data, 0, m_firstPacketData, 16, 8);
			Buffer.BlockCopy(position, 0, m_firstPacketData, 24, position.Length);
			foreach (var pair in m_dataChannelCollection) {
				// Only channels that are Ready get this frame; a channel still waiting on a reply
				// skips it whole instead of joining part way.
				if (m_dataChannelCollection.TryUpdate(pair.Key, ChannelState.IsSending, ChannelState.Ready)) {
					// Tell client to prepare for images.
					pair.Key.SendDataBytes(DataBuffer.Wrap(m_firstPacketData));
				}
			}

			// For example, 40000 bytes make 3 packets: numbers 1 and 2 carry 16000 bytes each and
			// the last carries 8000. Empty data gives 0 packets, and the last-packet copy then
			// uses a negative offset and throws.
			int numPackets = Convert.ToInt32(System.Math.Ceiling((double)data.Length / (double)PACKET_SIZE));
			for (int i = 0; i < numPackets -1; i++) {
				// packet format: [-----4 Bytes Packet Identification-------------][---PACKET_SIZE data----]
				zero_data = BitConverter.GetBytes(i+1);
				if (BitConverter.IsLittleEndian) {
					Array.Reverse(zero_data);
				}
				Buffer.BlockCopy(zero_data, 0, m_packetData, 0, 4);
				Buffer.BlockCopy(data, i*PACKET_SIZE, m_packetData, 4, PACKET_SIZE);
				foreach (var pair in m_dataChannelCollection) {
					// This reads the snapshot state from the enumeration, so a channel that joined
					// during this frame gets no middle chunks.
					if (pair.Value == ChannelState.IsSending) {
						pair.Key.SendDataBytes(DataBuffer.Wrap(m_packetData));
					}
				}
			}

			// Last bit of data stream to send is the last packet
			zero_data = BitConverter.GetBytes(numPackets);
			if (BitConverter.IsLittleEndian) {
				Array.Reverse(zero_data);
			}
			Buffer.BlockCopy(zero_data, 0, m_packetData, 0, 4);
			Buffer.BlockCopy(data, ((numPackets-1) * PACKET_SIZE), m_packetData, 4, data.Length - ((numPackets-1) * PACKET_SIZE));
			// send all the channels the packet
			foreach (var pair in m_dataChannelCollection) {
				// Moving to WaitingForResponse blocks further frames to this channel until its
				// OnReceive sets it back to Ready.
				if (m_dataChannelCollection.TryUpdate(pair.Key, ChannelState.WaitingForResponse, ChannelState.IsSending)) {
						pair.Key.SendDataBytes(DataBuffer.Wrap(m_packetData));
				}
			}
		}

		private void _OnNotified(PeerNotification i_notification) {
			switch (i_notification.Tag) {
				case "offer":
					{
						// Each offer gets its own data channel, named after the sender, and its
						// own connection.
						SessionDescription offer = SessionDescription.FromJson(i_notification.Message);
						DataChannel dataChannel = new DataChannel(i_notification.Sender.Name);

						// A channel is only fed frames once it is open, and it is dropped once it
						// starts closing or fails.
						dataChannel.OnStateChange += delegate (DataChannel i_dataChannel) {
							if (i_dataChannel.State == DataChannelState.Open) {
								m_dataChannelCollection.TryAdd(i_dataChannel, ChannelState.Ready);
							} else if (i_dataChannel.State == DataChannelState.Closing || i_dataChannel.State == DataChannelState.Closed || i_dataChannel.State == DataChannelState.Failed) {
								ChannelState state;
								m_dataChannelCollection.TryRemove(i_dataChannel, out state);
							}
						};	
						// Any message from the viewer counts as the reply to a finished frame; it
						// has effect only when the channel is WaitingForResponse.
						dataChannel.OnReceive = delegate (DataChannelReceiveArgs args) {
							m_dataChannelCollection.TryUpdate(dataChannel, ChannelState.Ready, ChannelState.WaitingForResponse);
						};
						DataStream stream = new DataStream(dataChannel);
						Connection connection = new Connection(stream);

						// Answer steps in order: apply the remote offer, create the answer, set it
						// locally, then return it to the sender.
						connection.SetRemoteDescription(offer).Then((i_offer) =>
							connection.CreateAnswer()
						).Then((answer) =>
							connection.SetLocalDescription(answer)
						).Then((answer) => {
							m_peerConnection.Notify(i_notification.Sender, new PeerNotification("answer", answer.ToJson()));
						});
						connection.OnLocalCandidate += (i_connection, candidate) => {
							m_peerConnection.Notify(i_notification.Sender, new PeerNotification("candidate", candidate.ToJson()));
						};
						connection.OnStateChange += (args) => {
							if (connection.State == ConnectionState.Closed || connection.State == ConnectionState.Failed) {
								connection.Close();
								m_clientConnections.Remove(i_notification.Sender.Id);
							}
						};
						// A sender that offers again replaces its earlier connection.
						m_clientConnections[i_notification.Sender.Id] = connection;
					}
					break;
				case "candidate":
					{
						Connection connection;
						if (m_clientConnections.TryGetValue(i_notification.Sender.Id, out connection)) {
							connection.AddRemoteCandidate(Candidate.FromJson(i_notification.Message));
						}
					}
					break;
				default:
					break;
			}
		}
    }
}
