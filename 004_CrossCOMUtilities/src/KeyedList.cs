using System.Collections.Generic;
using System.Linq;

namespace CrossCOM.Utilities
{
    /// <summary>
    /// A list of key/value pairs read by key; the first pair with a key is the one that counts.
    /// </summary>
    public class KeyedList<K, V> : List<KeyValuePair<K, V>>
    {
        public bool ContainsKey(K key)
        {
            return this.Any(p => EqualityComparer<K>.Default.Equals(p.Key, key));
        }

        /// <summary>
        /// Throws KeyNotFoundException when no pair has the key.
        /// </summary>
        public V GetValue(K key)
        {
            if (!ContainsKey(key)) throw new KeyNotFoundException("No item with key " + key + ".");
            return GetValueOrDefault(key);
        }

        public V GetValueOrDefault(K key)
        {
            return this.FirstOrDefault(p => EqualityComparer<K>.Default.Equals(p.Key, key)).Value;
        }

        public List<K> GetKeys()
        {
            return this.Select(p => p.Key).ToList();
        }

        public void RemoveValue(K key)
        {
            RemoveAll(p => EqualityComparer<K>.Default.Equals(p.Key, key));
        }
    }
}
