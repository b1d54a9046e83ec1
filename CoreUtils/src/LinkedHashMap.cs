/*
 * Node is a doubly linked list entry that serialises only its key and value as "key" and "value",
 * with the links ignored, so a list of nodes becomes flat JSON. LRUCache mutates its map and list
 * only while holding a lock on mMap and raises eviction events after releasing it. CacheFeedJson
 * and RestoreFromJson round-trip the entries while keeping their recency order.
 */
using System.Collections.Concurrent;
using Newtonsoft.Json;

namespace CoreUtils.Utils
{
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

    /// <summary>
    /// Least-recently-used cache: a map from key to node over a doubly linked list whose head is
    /// the most recent entry. Inserting past the capacity evicts from the tail and raises
    /// CachedItemRemovingEvent for each evicted entry.
    /// </summary>
    public class LRUCache<K, V>
    {
        /// <summary>
        /// With a capacity of zero or less, every Insert evicts the node it just added, because the
        /// count then exceeds the capacity at once.
        /// </summary>
        private readonly int mCapacity;
        /// <summary>
        /// Also serves as the lock object for all list changes; Size reads Count without taking the
        /// lock.
        /// </summary>
        private readonly ConcurrentDictionary<K, Node<V, K>> mMap = new ConcurrentDictionary<K, Node<V, K>>();
        /// <summary>
        /// mHead is the most recently used node and mTail the least; both are null when the cache
        /// is empty.
        /// </summary>
        private Node<V, K> mHead;
        private Node<V, K> mTail;

        public event EventHandler<CachedItemRemovingEventArgs<K, V>> CachedItemRemovingEvent;

        public LRUCache(int capacity)
        {
            mCapacity = capacity;
        }

        public int Size()
        {
            return mMap.Count;
        }

        /// <summary>
        /// A hit moves the node to the head; a miss returns null and leaves the order unchanged.
        /// </summary>
        public Node<V, K> GetItem(K key)
        {
            lock (mMap)
            {
                if (!mMap.TryGetValue(key, out var node))
                {
                    return null;
                }
                Unlink(node);
                LinkFirst(node);
                return node;
            }
        }

        /// <summary>
        /// Replacing an existing key unlinks the old node and puts a new one at the head, and
        /// raises no event for the old value. Example: with capacity 2, inserting A, B, C leaves
        /// the list C, B, A with a count of 3, so A is removed and one event for A follows.
        /// </summary>
        public void Insert(K key, V value)
        {
            var evicted = new List<Node<V, K>>();
            lock (mMap)
            {
                if (mMap.TryGetValue(key, out var old))
                {
                    Unlink(old);
                }
                var node = new Node<V, K>(value, key);
                mMap[key] = node;
                LinkFirst(node);
                while (mMap.Count > mCapacity && mTail != null)
                {
                    var last = mTail;
                    Unlink(last);
                    mMap.TryRemove(last.Key, out _);
                    evicted.Add(last);
                }
            }
            // Events fire after the lock is released, so handlers run without holding it.
            foreach (var node in evicted)
            {
                CachedItemRemovingEvent?.Invoke(this, new CachedItemRemovingEventArgs<K, V>(node.Key, node.Data));
            }
        }

        /// <summary>
        /// The entries from least to most recent, so that restoring them in order keeps the order.
        /// </summary>
        public string CacheFeedJson()
        {
            var nodes = new List<Node<V, K>>();
            lock (mMap)
            {
                for (var node = mTail; node != null; node = node.Previous)
                {
                    nodes.Add(node);
                }
            }
            return JsonConvert.SerializeObject(nodes);
        }

        /// <summary>
        /// Null or "null" JSON restores nothing, and malformed JSON throws. A null keep keeps every
        /// entry. Entries are inserted in order, so the last one becomes the most recent, and
        /// restoring more than the capacity evicts and raises events.
        /// </summary>
        public void RestoreFromJson(string json, Func<V, bool> keep)
        {
            var nodes = JsonConvert.DeserializeObject<List<Node<V, K>>>(json);
            if (nodes == null)
            {
                return;
            }
            foreach (var node in nodes)
            {
                if (keep == null || keep(node.Data))
                {
                    Insert(node.Key, node.Data);
                }
            }
        }

        /// <summary>
        /// The node must currently be in the list. When it sits at an end, the head or tail moves
        /// past it, and its own links are cleared.
        /// </summary>
        private void Unlink(Node<V, K> node)
        {
            if (node.Previous != null) node.Previous.Next = node.Next; else mHead = node.Next;
            if (node.Next != null) node.Next.Previous = node.Previous; else mTail = node.Previous;
            node.Previous = null;
            node.Next = null;
        }

        /// <summary>
        /// The node must be unlinked. The first node added to an empty list also becomes the tail.
        /// </summary>
        private void LinkFirst(Node<V, K> node)
        {
            node.Next = mHead;
            if (mHead != null) mHead.Previous = node;
            mHead = node;
            if (mTail == null) mTail = node;
        }
    }
    #endregion
}
