/*
 * Data model of the config tree. A section has a name, a description, child sections and a list of
 * named items. An item holds a plain string, a string whose JSON form goes through EncryptConvert,
 * or any object, plus a creation time in ticks. Lookups trim the query and compare names exactly,
 * and the Add methods keep names unique by returning the stored entry instead of adding another.
 * The value getters try strvalue, then cstrvalue, then objvalue.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

using Core.Common;

namespace Core.Config
{
    [JsonObject]
    public class item:ICloneable
    {
        private string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public item()
        {
            // Stamps the creation time. On deserialization the parameterless constructor runs
            // first, so a ticks value stored in the JSON overwrites this one; without it, the load
            // time stands.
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

        private string _strvalue;

        public string strvalue
        {
            get { return _strvalue; }
            set { _strvalue = value; }
        }

        /// <summary>
        /// Declared as object, so Newtonsoft.Json loads a JSON object here as a JToken rather than
        /// a section, which is why GetObjValue parses it again.
        /// </summary>
        private object _objvalue;

        public object objvalue
        {
            get { return _objvalue; }
            set { _objvalue = value; }
        }

        private string _cstrvalue;
        /// <summary>
        /// Only this slot's JSON form goes through EncryptConvert; in memory it holds the plain
        /// value.
        /// </summary>
        [JsonConverter(typeof(Core.Config.EncryptConvert))]
        public string cstrvalue
        {
            get { return _cstrvalue; }
            set { _cstrvalue = value; }
        }

        private string _desc;

        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        private long _ticks;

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
        public string GetStringValue()
        {
            // An empty string counts as absent, so strvalue "" falls through to cstrvalue.
            if (! string.IsNullOrEmpty(strvalue) )  return strvalue;
            if (!string.IsNullOrEmpty(cstrvalue)) return cstrvalue;
            if (objvalue != null) return Utility.ToString(objvalue);
            return null;
        }

        public section GetSectionValue()
        {
            // After a load the object slot holds a JSON token, which is read back as a section.
            if (objvalue != null) return objvalue as section ?? GetObjValue<section>();

            return null;
        }

        public T GetValue<T>()
        {
            // If a non-empty strvalue fails to convert, default(T) is returned and cstrvalue and
            // objvalue are not tried.
            if (!string.IsNullOrEmpty(strvalue))
            {
                object tmp;
                try
                {
                    tmp = Utility.FormatString(strvalue, typeof(T));
                    return (T)tmp;
                }
                catch (Exception ex)
                {
                    return default(T);
                }
            }
            if (!string.IsNullOrEmpty(cstrvalue))
            {
                try
                {
                    object tmp = Utility.FormatString(cstrvalue, typeof(T));
                    return (T)tmp;
                }
                catch (Exception ex)
                {
                    return default(T);
                }
            }
            // A value that is already a T is returned directly. Otherwise it is converted through
            // its string form and JSON, as GetObjValue does.
            if (objvalue != null) return objvalue is T ? (T)objvalue : GetObjValue<T>();

            return default(T);
        }

        public T GetObjValue<T>()
        {
            // Relies on ToString giving JSON text, which holds for a JToken loaded from a file.
            if (objvalue != null) return JsonConvert.DeserializeObject<T>(objvalue.ToString());

            return default(T);
        }

        /// <summary>
        /// 校验value是否有效
        /// </summary>
        /// <param name="expire">过期时间单位：秒</param>
        /// <returns></returns>
        public bool CheckTicks(int expire)
        {
            // For example, expire 60 gives a limit of 600,000,000 ticks, so an item stamped 30
            // seconds ago (300,000,000 ticks) counts as valid. An item with ticks 0 is never
            // valid. The int is widened to long before the multiply, so it cannot overflow.
            long interval = DateTime.Now.Ticks - ticks;

            if (interval < expire * TimeSpan.TicksPerSecond )  {
                return true;
            } else {
                return false;
            }
        }

        public object Clone()
        {
            // Shallow: the strings and the objvalue reference are shared with the original.
            return MemberwiseClone();
        }
    }
    public class section : ICloneable
    {
        public section()
        {
            // Both lists start empty so that the Add methods can append to them, and a section
            // loaded from JSON without these keys keeps the empty lists.
            _subSections = new List<section>();
            _items = new List<item>();
        }
        public section(string _name)
        {
            _subSections = new List<section>();
            _items = new List<item>();
            name = _name;
        }
        private string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _desc;

        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private List<section> _subSections;
        public List<section> subSections
        {
            get { return _subSections; }
            set { _subSections = value; }
        }
        private List<item> _items;
        public List<item> items
        {
            get { return _items; }
            set { _items = value; }
        }

        public item GetItem(string itemName)
        {
            if (string.IsNullOrEmpty(itemName)) return null;
            if (items == null || items.Count == 0) return null;
            foreach (item it in items )
            {
                // Only the query is trimmed, and the comparison is case-sensitive. A query "  port
                // " finds "port", but a stored name " port" cannot be found.
                if (it.name == itemName.Trim()) {
                    return it;
                }
            }
            return null;
        }
        public string GetItemStringValue(string itemName)
        {
            item it = GetItem(itemName);
            if (it == null) return null;

            return it.GetStringValue();
        }

        public item AddItem(item item)
        {
            if (item == null) return null;
            // When the name already exists, the list is left unchanged and the caller gets the
            // item already stored.
            item tmp = GetItem(item.name);
            if (tmp != null)
            {
                return tmp; //重复内容
            }
            items.Add(item);
            return item;
        }

        public void RemoveItem(string itemName)
        {
            item tmp = GetItem(itemName);
            if (tmp != null)
            {
                items.Remove(tmp);
            }
        }

        public section GetSubSection(string secName, string desc = null)
        {
            if (string.IsNullOrEmpty(secName)) return null;
            if (subSections == null || subSections.Count == 0) return null;
            foreach (section sec in subSections)
            {
                // A null desc matches the first sub-section with that name whatever its desc. A
                // non-null desc must match exactly as well.
                if (sec.name == secName.Trim() && desc == null )
                {
                    return sec;
                }
                if (sec.name == secName.Trim() && desc != null && sec.desc == desc )
                {
                    return sec;
                }
            }
            return null;
        }

        public section AddSubSection(section sec)             
        {
            if (sec == null) return null;
            // A sub-section is identified by name plus desc, so same-named sections with different
            // descs can live side by side. A new section whose desc is null is not added if any
            // section with the same name already exists.
            section tmpsec = GetSubSection(sec.name, sec.desc);
            if (tmpsec != null)
            {
                return tmpsec; //重复内容
            }
            subSections.Add(sec);
            return sec;
        }
        public void RemoveSubSection(string secName, string desc = null)
        {
            // Without desc, this removes the first sub-section with that name.
            section tmpsec = GetSubSection(secName, desc);
            if (tmpsec != null)
            {
                subSections.Remove(tmpsec);
            }
        }

        public object Clone()
        {
            // Shallow: the clone shares the items and subSections lists, so adding to the clone's
            // lists also changes the original.
            return MemberwiseClone();
        }
    }

}
