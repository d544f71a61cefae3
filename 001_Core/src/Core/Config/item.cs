/*
 * An item is one named config value with three slots: plain text, text stored encrypted in JSON,
 * and an arbitrary object. Readers use the first non-empty slot in that order. Text is converted
 * with Utility.FormatString, and the object is cast or deserialised from its string form with
 * Json.NET. Each item records its creation time in ticks, which CheckTicks compares with the
 * current time to decide whether an expiry window has passed.
 */
using Core.Common;
using Newtonsoft.Json;
using System;
using System.Timers;

namespace Core.Config
{
    /// <summary>
    /// item 对象
    /// </summary>
    [JsonObject]
    public class item : ICloneable
    {
        #region field
        /// <summary>
        /// 获取初始化时间，检查配置是否到期
        /// </summary>
        private long _ticks;
        #endregion
        #region properity
        /// <summary>
        /// item名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 字符串值
        /// </summary>
        public string strvalue { get; set; }
        /// <summary>
        /// object值
        /// </summary>
        public object objvalue { get; set; }
        /// <summary>
        /// 加密字符串
        /// </summary>
        [JsonConverter(typeof(EncryptConvert))]
        public string cstrvalue { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string desc { get; set; }

        /// <summary>
        /// 获取初始化时间，检查配置是否到期
        /// </summary>
        public long ticks
        {
            get
            {
                return _ticks;
            }
            set
            {
                _ticks = value;
            }
        }
        #endregion
        public item()
        {
            // Local creation time. Json.NET sets ticks after construction, so a loaded item keeps
            // its saved time; only a saved zero, which is omitted from the file, becomes the load
            // time.
            _ticks = DateTime.Now.Ticks;
        }
        public item(string _name)
        {
            _ticks = DateTime.Now.Ticks;
            name = _name;
        }
        public item(string _name, string _strvalue)
        {
            _ticks = DateTime.Now.Ticks;
            name = _name;
            strvalue = _strvalue;
        }
        #region function

        /// <summary>
        /// 获取字符串类型的value（如果没有为null）
        /// </summary>
        /// <returns></returns>
        public string GetStringValue()
        {
            // A non-empty strvalue hides the other two slots, and an empty string counts as
            // absent.
            if (!string.IsNullOrEmpty(strvalue))
            {
                return strvalue;
            }
            else if (!string.IsNullOrEmpty(cstrvalue))
            {
                return cstrvalue;
            }
            else if (objvalue != null)
            {
                return Core.Common.Utility.ToString(objvalue);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取Section的value（如果没有为null）
        /// </summary>
        /// <returns></returns>
        public section GetSectionValue()
        {
            if (objvalue != null)
            {
                // After a JSON round trip objvalue is no longer a section, so the as-cast gives
                // null and the object is deserialised from its ToString text instead.
                return objvalue as section ?? GetObjValue<section>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 泛型返回结果
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetValue<T>()
        {
            if (!string.IsNullOrEmpty(strvalue))
            {
                try
                {
                    return (T)Core.Common.Utility.FormatString(strvalue, typeof(T));
                }
                catch (Exception)
                {
                    // Any conversion failure is swallowed and gives default(T), so a malformed
                    // value reads like a missing one.
                    return default(T);
                }
            }
            else if (!string.IsNullOrEmpty(cstrvalue))
            {
                try
                {
                    return (T)Core.Common.Utility.FormatString(cstrvalue, typeof(T));
                }
                catch (Exception)
                {
                    return default(T);
                }
            }
            else if (objvalue != null)
            {
                // For example, an objvalue loaded from JSON with T = section is not a section, so
                // it takes the GetObjValue path.
                return objvalue is T ? (T)objvalue : GetObjValue<T>();
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// 获取序列化的对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetObjValue<T>()
        {
            if (objvalue != null)
            {
                // This works when objvalue.ToString() yields JSON text, as a Json.NET JObject
                // does.
                return JsonConvert.DeserializeObject<T>(objvalue.ToString());
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// 检查时间戳是否到期
        /// </summary>
        public bool CheckTicks(int expire)
        {
            // For example, with expire = 60, an item created 90 seconds ago gives 900,000,000
            // ticks, which is at least 600,000,000, so the result is false. At 30 seconds the
            // result is true.
            long spantime = (DateTime.Now.Ticks - ticks);
            if (spantime >= expire * TimeSpan.TicksPerSecond) { return false; }
            return true;
        }

        public object Clone()
        { 
            // A shallow copy, so the clone shares its objvalue object with the original.
            return this.MemberwiseClone();
        }
        #endregion

    }
}
