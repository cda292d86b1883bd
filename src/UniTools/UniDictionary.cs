/*
 * Stores a key/value map as two parallel serialized lists that Unity can show in the Inspector;
 * the entry at index i in keys pairs with index i in values, and every operation finds its index
 * with a linear search.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniTools
{
    /// <summary>
    /// To use a dictionary to store values inside MonoBehaviour as the dictionary can't be shown in Inspector.
    /// Just use how you would use a normal dictionary.
    /// </summary>

    [System.Serializable]
    public class UniDictionary<Key, Value>
    {
        [SerializeField]
        public List<Key> keys = new List<Key>();

        [SerializeField]
        public List<Value> values = new List<Value>();
        /// <summary>
        /// A key already present is ignored, keeping its first value rather than replacing it.
        /// </summary>
        public void Add(Key key, Value value)
        {
            if (keys.Contains(key))
            {
                return;
            }

            keys.Add(key);
            values.Add(value);
        }

        public void Remove(Key key)
        {
            if (!keys.Contains(key))
            {
                return;
            }

            int index = keys.IndexOf(key);
            keys.RemoveAt(index);
            values.RemoveAt(index);
        }

        public bool TryGetValue(Key key, out Value value)
        {
            // If the lists have drifted to different lengths, such as after editing in the
            // Inspector, both are cleared and the lookup fails.
            if(keys.Count != values.Count)
            {
                keys.Clear();
                values.Clear();
                value = default(Value);
                return false;
            }
            else if (!keys.Contains(key))
            {
                value = default(Value);
                return false;
            }

            int index = keys.IndexOf(key);
            value = values[index];
            return true;
        }

        /// <summary>
        /// Changes only an existing key; a missing key is not added.
        /// </summary>
        public void ChangeValue(Key key, Value value)
        {
            if(!keys.Contains(key))
            {
                return;
            }

            int index = keys.IndexOf(key);
            values[index] = value;
        }
    }
}
