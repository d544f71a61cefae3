/*
 * A process-wide, string-keyed cache over one static CacheMember, where items may carry an expiry
 * time. An expiring item is stored as a two-element object array holding the DateTime and the
 * value. TryGetValue recognises that shape, unwraps it and deletes the item once its time has
 * passed, and every getter reads through it. The static constructor starts a background thread
 * that, once a minute, walks a snapshot of the keys and calls TryGetValue on each, so expired
 * items are purged even if nobody reads them.
 */
namespace Core.Cache
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    /// <summary>
    /// GlobalCache
    /// </summary>
    public class GlobalCache
    {
        /// <summary>
        /// Shared by all static members; created once in the static constructor, before any of them
        /// can run.
        /// </summary>
        private static CacheMember<string, object> cache;
        static GlobalCache() {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.Rm14NSTzD2LnF();
            cache = new CacheMember<string, object>();
            // A background thread, so the endless sweep loop does not keep the process alive at
            // exit.
            Thread thread = new Thread(new ThreadStart(GlobalCache.DeleteExpiresData))
            {
                IsBackground = true
            };
            thread.Start();
        }

        public GlobalCache()
        {
            LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.Rm14NSTzD2LnF();
        }

        /// <summary>
        /// 将指定键的项插入到内存
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public static void Add(string key, object value) {
            cache.Add(key, value);
        }

        /// <summary>
        /// 将指定键的项插入到内存
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        /// <param name="expires">过期时间</param>
        public static void Add(string key, object value, DateTime expires)
        {
            // Wraps the value together with its expiry in the array shape that TryGetValue checks
            // for.
            Add(key, new object[] { expires, value });
        }

        /// <summary>
        /// 将指定键的项插入到内存
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        /// <param name="expires">过期时间 (秒)</param>
        public static void Add(string key, object value, int expires) {
            // Expiry is relative to local time: with expires = 30 the item lapses 30 seconds after
            // this call, and a zero or negative value gives an item that is already expired.
            Add(key, value, DateTime.Now.AddSeconds(expires));
        }

        /// <summary>
        /// 清除内存缓存
        /// </summary>
        public static void Clear()
        {
            cache.Clear();
        }

        /// <summary>
        /// 是否包含指定的项
        /// </summary>
        /// <param name="key">键</param>
        public static bool ContainsKey(string key)
        {
            return cache.ContainsKey(key);
        }

        private static void DeleteExpiresData()
        {
            while (true)
            {
                // Works on a copied key list, so removals during the loop do not touch the
                // collection being enumerated; null means the cache is empty.
                List<string> keys = cache.GetKeys();
                if (keys == null) {
                    Thread.Sleep(60000);
                    continue;
                }
                foreach (string str in keys)
                {
                    object value;
                    DateTime? expires;
                    // TryGetValue itself deletes items past their expiry and returns false for
                    // them, so the read in this condition does most of the purging.
                    if (((TryGetValue(str, out value, out expires) && expires.HasValue) && (expires.Value < DateTime.Now))) {
                        Remove(str);
                    }
                }
                Thread.Sleep(60000);
            }
        }

        /// <summary>
        /// 返回指定键是字符串型的项
        /// </summary>
        /// <param name="key">键</param>
        public static string GetString(string key) {
            DateTime? expires;
            object value;
            // Returns an empty string both when the key is missing or expired and when the item is
            // not a string.
            if ((TryGetValue(key, out value, out expires) && (value is string))) {
                return Convert.ToString(value);
            } else {
                return string.Empty;
            }
        }

        /// <summary>
        /// 返回指定键的项
        /// </summary>
        /// <param name="key">键</param>
        public static object GetObject(string key) {
            DateTime? expires;
            object value;
            if (TryGetValue(key, out value, out expires)) {
                return value;
            } else {
                return null;
            }
        }

        /// <summary>
        /// 返回指定键的项
        /// </summary>
        /// <param name="key">键</param>
        public static T GetObject<T>(string key)
        {
            object value = GetObject(key);
            if (value != null) {
                // Throws InvalidCastException if the stored item is not a T; a missing or expired
                // item gives default(T).
                return (T) value;
            }
            return default(T);
        }

        /// <summary>
        /// 从内存中移除指定键的项
        /// </summary>
        /// <param name="key">键</param>
        public static bool Remove(string key)
        {
            return cache.Remove(key);
        }

        /// <summary>
        /// 返回与指定的键关联的项
        /// </summary>
        public static bool TryGetValue(string key, out object value)
        {
            DateTime? expires;
            return TryGetValue(key, out value, out expires);
        }

        public static bool TryGetValue(string key, out object value, out DateTime? expires)
        {
            object stored;
            bool found = cache.TryGetValue(key, out stored);
            if (found)
            {
                // Any two-element object array whose first element is a DateTime counts as an
                // expiring item, including one stored through the plain Add overload.
                if ((stored is object[]) && ((stored as object[]).Length == 2) && ((stored as object[])[0].GetType().Name == ("DateTime"))) {
                    value = (stored as object[])[1];
                    expires = (DateTime?)(stored as object[])[0];
                    DateTime now = DateTime.Now;
                    // An item whose time has passed is removed on this read and reported as not
                    // found.
                    if ((expires.HasValue && (expires.GetValueOrDefault() < now))) {
                        cache.Remove(key);
                        value = null;
                        return false;
                    }
                    return found;
                }
                value = stored;
                expires = null;
                return found;
            }
            value = null;
            expires = null;
            return found;
        }

        /// <summary>
        /// 内存缓存条数
        /// </summary>
        public static int Count {
            get {
                // Includes expired items that have not been purged yet.
                return cache.Count;
            }
        }
    }
}
