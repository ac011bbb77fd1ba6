// Stand-in for UnityScript.Lang.Array: UnityScript's dynamic, untyped array, kept in a List<object>; writing past the end grows it with nulls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
    /// <summary>
    /// Reads past the end throw as a List does, while index writes, length and the capacity
    /// constructor pad with nulls.
    /// </summary>
    public class Array : IEnumerable
    {
        private readonly List<object> items = new List<object>();

        public Array()
        {
        }

        public Array(int capacity)
        {
            if (capacity < 0) throw new ArgumentOutOfRangeException("capacity");
            for (int i = 0; i < capacity; i++) items.Add(null);
        }

        public int length
        {
            get { return items.Count; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException("value");
                if (value < items.Count) items.RemoveRange(value, items.Count - value);
                while (items.Count < value) items.Add(null);
            }
        }

        public object this[int index]
        {
            get { return items[index]; }
            set
            {
                if (index < 0) throw new ArgumentOutOfRangeException("index");
                while (items.Count <= index) items.Add(null);
                items[index] = value;
            }
        }

        public int Push(object value)
        {
            items.Add(value);
            return items.Count;
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
