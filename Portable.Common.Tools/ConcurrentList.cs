/*
 * Wraps a List<T> behind one private lock, so each single call is atomic with respect to other
 * threads. Enumeration runs over a copy taken under the lock, so a foreach never sees the list
 * change underneath it but shows the contents as they were when it began. A sequence of calls,
 * such as reading Count and then indexing, is not atomic as a whole.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Portable.Common.Tools
{
    /// <summary>
    /// A list whose every call takes one lock; enumeration walks a copy, so the list may change
    /// while a caller enumerates it.
    /// </summary>
    public class ConcurrentList<T> : IList<T>
    {
        private readonly List<T> _items = new List<T>();
        private readonly object _lock = new object();

        public T this[int index]
        {
            get { lock (_lock) { return _items[index]; } }
            set { lock (_lock) { _items[index] = value; } }
        }

        public int Count
        {
            get { lock (_lock) { return _items.Count; } }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(T item)
        {
            lock (_lock) { _items.Add(item); }
        }

        public void AddRange(IEnumerable<T> items)
        {
            // The source is enumerated into a list while the lock is held, so a lazy source runs
            // under the lock.
            lock (_lock) { _items.AddRange(items.ToList()); }
        }

        public bool Remove(T item)
        {
            lock (_lock) { return _items.Remove(item); }
        }

        public int RemoveAll(Predicate<T> match)
        {
            // The predicate runs while the lock is held; calls from other threads wait until it
            // has been applied to every item.
            lock (_lock) { return _items.RemoveAll(match); }
        }

        public bool Contains(T item)
        {
            lock (_lock) { return _items.Contains(item); }
        }

        public void Clear()
        {
            lock (_lock) { _items.Clear(); }
        }

        public int IndexOf(T item)
        {
            lock (_lock) { return _items.IndexOf(item); }
        }

        public void Insert(int index, T item)
        {
            lock (_lock) { _items.Insert(index, item); }
        }

        public void RemoveAt(int index)
        {
            lock (_lock) { _items.RemoveAt(index); }
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            lock (_lock) { _items.CopyTo(array, arrayIndex); }
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Copies under the lock and returns the copy's enumerator, so the lock is released
            // before iteration starts. Each enumeration costs a full copy.
            lock (_lock) { return _items.ToList().GetEnumerator(); }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
