using System.Collections.Concurrent;
using Newtonsoft.Json;

namespace CoreUtils.Utils
{
    /// <summary>
    /// Node for a doubly linked list. Previous and Next are excluded from JSON so that serializing
    /// a node does not follow the links around the chain. A node serializes as {"value": ...,
    /// "key": ...}.
    /// </summary>
    public class Node<D, K>
    {
        [JsonProperty("value")]
        public D Data { get; private set; }

        [JsonProperty("key")]
        public K Key { get; private set; }

        [JsonIgnore]
        public Node<D, K> Previous { get; set; }

        [JsonIgnore]
        public Node<D, K> Next { get; set; }

        public Node(D data, K key)
        {
            Data = data;
            Key = key;
        }
    }

    #region LRUCache
    /// <summary>
    /// Event data carrying the key and value of a cache entry that is being removed.
    /// </summary>
    public class CachedItemRemovingEventArgs<K, V> : EventArgs
    {
        public K Key { get; private set; }

        public V Data { get; private set; }

        public CachedItemRemovingEventArgs(K key, V data)
        {
            Key = key;
            Data = data;
        }
    }
    #endregion
}
