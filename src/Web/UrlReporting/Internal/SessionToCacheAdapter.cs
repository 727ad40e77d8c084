using System;
using System.Collections;
using System.Web.Caching;
using System.Web.SessionState;

namespace AlraLios.Web.UrlReporting.Internal
{
    /// <summary>
    /// A session's items kept in the application cache instead of the session state, one table per
    /// session id, which the cache drops when the session has been idle for its timeout. Then
    /// CacheRemoved is raised with the table, so that what it holds (the enterprise session of the
    /// report source bridge) can be closed.
    /// </summary>
    public class SessionToCacheAdapter
    {
        public delegate void CacheRemovedEventHandler(CacheRemovedEventArgs e);

        public class CacheRemovedEventArgs : EventArgs
        {
            private readonly Hashtable _hashtable;

            internal CacheRemovedEventArgs(Hashtable hashtable)
            {
                _hashtable = hashtable;
            }

            /// <summary>The items of the session whose cache entry was removed.</summary>
            public Hashtable Hashtable
            {
                get { return _hashtable; }
            }
        }

        public static event CacheRemovedEventHandler CacheRemoved;

        private const string CacheKeyPrefix = "SessionToCacheAdapter_";
        private readonly Hashtable _items;
        private readonly string _sessionID;

        public SessionToCacheAdapter(Cache cache, HttpSessionState session)
        {
            _sessionID = session.SessionID;
            string key = CacheKeyPrefix + _sessionID;
            lock (typeof(SessionToCacheAdapter))
            {
                _items = cache[key] as Hashtable;
                if (_items == null)
                {
                    _items = Hashtable.Synchronized(new Hashtable());
                    cache.Insert(key, _items, null, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(session.Timeout),
                        CacheItemPriority.NotRemovable, OnCacheItemRemoved);
                }
            }
        }

        private static void OnCacheItemRemoved(string key, object value, CacheItemRemovedReason reason)
        {
            CacheRemovedEventHandler handler = CacheRemoved;
            if (handler != null)
                handler(new CacheRemovedEventArgs((Hashtable)value));
        }

        public string SessionID
        {
            get { return _sessionID; }
        }

        public object this[string name]
        {
            get { return _items[name]; }
            set { _items[name] = value; }
        }

        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>The names of the items, as a session enumerates them.</summary>
        public IEnumerator GetEnumerator()
        {
            lock (_items.SyncRoot)
                return new ArrayList(_items.Keys).GetEnumerator();
        }

        public void Remove(string name)
        {
            _items.Remove(name);
        }

        public void RemoveAll()
        {
            _items.Clear();
        }
    }
}
