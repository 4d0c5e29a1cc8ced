// Stand-in for the Java class library's collections as IKVM shows them (java.util), over .NET
// lists and dictionaries, plus java.util.logging.Logger and the using-only java.io and java.net.
using System.Collections.Generic;

namespace java.util
{
    public interface Iterator
    {
        bool hasNext();
        object next();
    }

    public interface List
    {
        int size();
        object get(int index);
        bool add(object o);
        bool remove(object o);
        object remove(int index);
        void clear();
        Iterator iterator();
    }

    /// <summary>A java.util list over a .NET list; remove(object) uses Java equality (Equals).</summary>
    public class ArrayList : java.lang.Object, List
    {
        internal readonly List<object> items = new List<object>();
        public int size() => items.Count;
        public object get(int index) => items[index];
        public bool add(object o) { items.Add(o); return true; }
        public bool remove(object o)
        {
            int i = items.FindIndex(x => Equals(x, o));
            if (i < 0) return false;
            items.RemoveAt(i);
            return true;
        }
        public object remove(int index) { object o = items[index]; items.RemoveAt(index); return o; }
        public void clear() => items.Clear();
        public Iterator iterator() => new ItemIterator(this);

        private sealed class ItemIterator : Iterator
        {
            private readonly ArrayList list;
            private int index;
            internal ItemIterator(ArrayList list) { this.list = list; }
            public bool hasNext() => index < list.items.Count;
            public object next() => list.items[index++];
        }
    }

    public class LinkedList : ArrayList { }

    /// <summary>A java.util map over a .NET dictionary; get of a missing key gives null.</summary>
    public class HashMap : java.lang.Object
    {
        private readonly Dictionary<object, object> map = new Dictionary<object, object>();
        public object get(object key) => key != null && map.TryGetValue(key, out object v) ? v : null;
        public object put(object key, object value) { object old = get(key); map[key] = value; return old; }
        public object remove(object key) { object old = get(key); if (key != null) map.Remove(key); return old; }
        public void clear() => map.Clear();
    }
}

namespace java.util.logging
{
    public class Logger : java.lang.Object { }
}

namespace java.io { internal static class __Placeholder { } }
namespace java.net { internal static class __Placeholder { } }
