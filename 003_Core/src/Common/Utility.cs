using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

namespace Core.Common
{
    /// <summary>
    /// Conversions, URL building and small system helpers shared by the three parts.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Joins a base address and a path with exactly one '/'; an absolute path or an empty base
        /// gives the path itself, an empty path the base.
        /// </summary>
        public static string CombinURL(string baseUrl, string path)
        {
            if (string.IsNullOrEmpty(path)) return baseUrl;
            if (string.IsNullOrEmpty(baseUrl) || path.Contains("://")) return path;
            return baseUrl.TrimEnd('/') + "/" + path.TrimStart('/');
        }

        public static string CombinURL(string baseUrl, string path, Dictionary<string, string> query)
        {
            return AddUrlParams(CombinURL(baseUrl, path), query);
        }

        /// <summary>
        /// Appends the parameters as they are (callers encode values themselves), with '&amp;'
        /// when the address already has a query.
        /// </summary>
        public static string AddUrlParams(string url, Dictionary<string, string> parameters)
        {
            if (parameters == null || parameters.Count == 0) return url;
            string query = string.Join("&", parameters.Select(p => p.Key + "=" + p.Value));
            // A null url gives "?" followed by the query. Pairs follow the dictionary's
            // enumeration order.
            return url + (url != null && url.Contains("?") ? "&" : "?") + query;
        }

        public static string ToString(object o)
        {
            if (o == null || o is DBNull) return "";
            return o.ToString();
        }

        public static int ToInt32(this string s)
        {
            int i;
            // Null, blank, non-numeric or out-of-range text all give 0.
            return int.TryParse(s == null ? null : s.Trim(), out i) ? i : 0;
        }

        public static int ToInt32(object o)
        {
            // Other boxed types go through text, so a double 3.5 gives 0, and so does a long
            // beyond int range.
            if (o is int) return (int)o;
            return ToInt32(ToString(o));
        }

        public static DateTime? ToDateTime(object o)
        {
            if (o is DateTime) return (DateTime)o;
            DateTime dt;
            return DateTime.TryParse(ToString(o), out dt) ? dt : (DateTime?)null;
        }

        public static string ToDateString(this DateTime? dt, string format)
        {
            return dt.HasValue ? dt.Value.ToString(format) : "";
        }

        /// <summary>
        /// Converts a text value to the given type (enums by name or number).
        /// </summary>
        public static object FormatString(string value, Type t)
        {
            if (t == typeof(string)) return value;
            Type type = Nullable.GetUnderlyingType(t) ?? t;
            if (string.IsNullOrEmpty(value))
                return t.IsValueType && type == t ? Activator.CreateInstance(t) : null;
            // The match ignores case, and numeric text is accepted. An unknown name throws.
            if (type.IsEnum) return System.Enum.Parse(type, value, true);
            // Uses the current culture; text that does not convert throws.
            return Convert.ChangeType(value, type);
        }

        public static string GetAppVersion()
        {
            // GetEntryAssembly is null when the call comes from unmanaged code, so the executing
            // assembly stands in.
            Assembly asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return asm.GetName().Version.ToString();
        }

        /// <summary>
        /// "a.b.c.d" as one comparable number, each part given four digits.
        /// </summary>
        public static decimal ConvertVersionToDecimal(string version)
        {
            decimal result = 0;
            var parts = (version ?? "").Split('.');
            for (int i = 0; i < 4; i++)
                result = result * 10000 + (i < parts.Length ? ToInt32(parts[i]) : 0);
            return result;
        }

        public static string GetMD5HashFromString(string s)
        {
            using (var md5 = MD5.Create())
            {
                // Null hashes like the empty string. The result is 32 lower-case hex digits.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(s ?? ""));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        public static bool SystemIs64bit()
        {
            return Environment.Is64BitOperatingSystem;
        }

        public static object GetSystemVersion()
        {
            return Environment.OSVersion.VersionString;
        }

        private static readonly int[] pyCodes = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        private const string pyLetters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// The pinyin initials of the Chinese characters (by their GB2312 code); other characters
        /// are kept as they are, in upper case.
        /// </summary>
        public static string GetChineseSimpleString(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            Encoding gb = Encoding.GetEncoding("gb2312");
            var sb = new StringBuilder();
            foreach (char c in text)
            {
                byte[] b = gb.GetBytes(c.ToString());
                // Single-byte characters, and characters that gb2312 cannot encode, get code 0 and
                // so fall outside the range below.
                int code = b.Length == 2 ? b[0] * 256 + b[1] : 0;
                // pyCodes holds one more entry than pyLetters. The last entry is only an upper
                // bound, so i indexes a letter whenever the range test passes.
                int i = Array.FindLastIndex(pyCodes, p => p <= code);
                sb.Append(code >= pyCodes[0] && code < pyCodes[pyCodes.Length - 1] ? pyLetters[i] : char.ToUpper(c));
            }
            return sb.ToString();
        }

        public static void OpenUrl(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception)
            {
            }
        }

        public static string ByteFormatter(long bytes)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double value = bytes;
            int unit = 0;
            // Stops at TB, so larger sizes stay in TB.
            while (value >= 1024 && unit < units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            // 1023 gives "1023B" and 1536 gives "1.50KB". Negative sizes never divide, so -5 gives
            // "-5B".
            return value.ToString(unit == 0 ? "0" : "0.00") + units[unit];
        }

        /// <summary>
        /// Adds the items of src that dst lacks, in place.
        /// </summary>
        public static List<string> ListUnion(this List<string> dst, List<string> src)
        {
            // Duplicates already in dst stay, and a value repeated in src is added once. A null
            // dst is returned as null.
            if (dst != null && src != null)
                foreach (var s in src)
                    if (!dst.Contains(s)) dst.Add(s);
            return dst;
        }

        public static byte[] SerializeObjectToBytes(this object o, bool compress)
        {
            using (var ms = new MemoryStream())
            {
                // leaveOpen keeps ms usable after the gzip stream is disposed. The inner using
                // must end before ToArray so the compressed data is flushed.
                using (Stream s = compress ? (Stream)new GZipStream(ms, CompressionMode.Compress, true) : ms)
                    new BinaryFormatter().Serialize(s, o);
                return ms.ToArray();
            }
        }

        public static T DeserializeObjectFromBytes<T>(this byte[] data, bool compress)
        {
            // compress must match the flag used by SerializeObjectToBytes, or the data will not
            // read.
            using (var ms = new MemoryStream(data))
            using (Stream s = compress ? (Stream)new GZipStream(ms, CompressionMode.Decompress) : ms)
                return (T)new BinaryFormatter().Deserialize(s);
        }
    }
}
