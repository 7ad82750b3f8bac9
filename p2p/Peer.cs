/*
 * A peer identity that Json.NET serializes as an Id and a Name. Equality goes by Id alone, so two
 * instances with the same Guid but different names count as the same peer.
 */
using Newtonsoft.Json;
using System;

namespace p2p {
    [JsonObject]
    public class Peer : ObservableObject, IEquatable<Peer> {
        [JsonProperty]
        public Guid Id { get; internal set; }

        [JsonProperty]
        public string Name { get; internal set; }

        /// <summary>
        /// Leaves both properties unset; Json.NET fills them during deserialization through the
        /// internal setters marked JsonProperty.
        /// </summary>
        public Peer() {}

        public Peer(string i_name) {
            Id = Guid.NewGuid();
            Name = i_name;
        }

        public Peer(Guid i_id, string i_name) {
            Id = i_id;
            Name = i_name;
        }

        public Peer(Guid i_id, Peer i_peer) {
            Id = i_id;
            Name = i_peer.Name;
        }

        /// <summary>
        /// LinkedList Remove picks this up through IEquatable, so a Peer rebuilt elsewhere from the
        /// same Guid finds and removes the stored instance.
        /// </summary>
        public bool Equals(Peer i_peer) {
            return i_peer != null && this.Id.Equals(i_peer.Id);
        }
    }
}
