/*
 * A message passed between peers as JSON. Tag chooses how the receiver handles it: StreamClient
 * sends "offer" and "candidate" and acts on "answer" and "candidate". Message carries the payload
 * text, and both Notify methods overwrite Sender with the local peer.
 */
using Newtonsoft.Json;

namespace p2p {
    [JsonObject]
    public class PeerNotification {
        [JsonProperty]
        public Peer Sender { get; set; }

        [JsonProperty]
        public string Tag { get; set; }

        [JsonProperty]
        public string Message { get; set; }

        public PeerNotification() {}

        public PeerNotification(string i_tag, string i_message) {
            Tag = i_tag;
            Message = i_message;
        }

        public PeerNotification(Peer i_sender, string i_tag, string i_message) {
            Sender = i_sender;
            Tag = i_tag;
            Message = i_message;
        }
    }
}
