/*
 * A section is a named node that holds a list of items and a list of child sections, forming a
 * tree. The constructors create both lists. The Add methods keep names unique by returning an
 * existing entry instead of appending a duplicate. Lookups trim only the searched name and compare
 * it exactly. Child sections can also be told apart by desc.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Core.Config
{
    /// <summary>
    /// Section节点
    /// </summary>
    public class section : ICloneable
    {
        #region field
        /// <summary>
        /// 子节点
        /// </summary>
        List<section> _subSections;

        /// <summary>
        /// 配置集合
        /// </summary>
        List<item> _items;
        #endregion

        #region properity
        /// <summary>
        /// 节点名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string desc { get; set; }

        /// <summary>
        /// 子节点
        /// </summary>
        public List<section> subSections
        {
            get
            {
                return _subSections;
            }
            // The list can be replaced, including with null. GetSubSection checks for null before
            // searching.
            set
            {
                _subSections = value;
            }
        }

        /// <summary>
        /// 配置集合
        /// </summary>
        public List<item> items
        {
            get
            {
                return _items;

            }
            // The list can be replaced, including with null. GetItem checks for null before
            // searching.
            set
            {
                _items = value;
            }
        }
        #endregion

        /// <summary>
        /// Json.NET builds sections through this constructor, so a loaded section starts with empty
        /// lists that the file's entries fill.
        /// </summary>
        public section()
        {
            _subSections = new List<section>();
            _items = new List<item>();
        }
        public section(string _name)
        {
            _subSections = new List<section>();
            _items = new List<item>();
            name = _name;
        }

        /// <summary>
        /// 获取item对象
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public item GetItem(string itemName)
        {
            if (string.IsNullOrEmpty(itemName)) { return null; }
            if (items == null || items.Count == 0) { return null; }
            foreach (item it in items)
            {
                // Only the argument is trimmed. Searching for " port " finds "port", but an item
                // stored as " port" is never matched.
                if (it.name == itemName.Trim())
                {
                    return it;
                }
            }
            return null;
        }

        /// <summary>
        /// 通过item名称获取该item的value（以字符串返回）
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public string GetItemStringValue(string itemName)
        {
            item it = GetItem(itemName);
            if (it == null) return null;
            return it.GetStringValue();

        }
        /// <summary>
        /// 添加item
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public item AddItem(item item)
        {
            if (item == null)
            {
                return null;
            }
            // For example, adding a second item named port returns the first one unchanged. The
            // new object is dropped, and its values are not copied in.
            item getItem = GetItem(item.name);
            if (getItem != null)
            {
                return getItem;
            }
            else
            {
                items.Add(item);
                return item;
            }
        }

        /// <summary>
        /// 删除item
        /// </summary>
        /// <param name="itemName"></param>
        public void RemoveItem(string itemName)
        {
            item it = GetItem(itemName);
            if (it != null)
            {
                // Removes only the first item with that name.
                items.Remove(it);
            }
        }

        /// <summary>
        /// 获取子节点
        /// </summary>
        /// <param name="secName"></param>
        /// <returns></returns>
        public section GetSubSection(string secName, string desc = null)
        {
            if (string.IsNullOrEmpty(secName)) { return null; }
            if (subSections == null || subSections.Count == 0) { return null; }
            foreach (section sec in subSections)
            {
                // With a null desc, the first child with the name matches. With a desc given, both
                // name and desc must match.
                if (sec.name == secName.Trim() && desc == null)
                {
                    return sec;
                }
                else if (sec.name == secName.Trim() && desc != null && sec.desc == desc)
                {
                    return sec;
                }
            }
            return null;
        }

        /// <summary>
        /// 添加新的子节点
        /// </summary>
        /// <param name="sec"></param>
        /// <returns></returns>
        public section AddSubSection(section sec)
        {
            if (sec == null) { return null; }
            // The lookup passes sec.desc, so a child with the same name but a different non-null
            // desc is added as a separate entry. A null desc matches any existing child with that
            // name.
            section getObj = GetSubSection(sec.name, sec.desc);
            if (getObj != null)
            {
                return getObj;
            }
            else
            {
                subSections.Add(sec);
                return sec;
            }
        }

        /// <summary>
        /// 删除子节点
        /// </summary>
        /// <param name="secName"></param>
        public void RemoveSubSection(string secName, string desc = null)
        {
            // Uses the same matching as GetSubSection, so a null desc removes the first child with
            // that name.
            section getObj = GetSubSection(secName, desc);
            if (getObj != null)
            {
                subSections.Remove(getObj);
            }
        }

        public object Clone()
        {
            // A shallow copy, so the clone shares the same items and subSections lists, and adding
            // to one changes the other.
            return this.MemberwiseClone();
        }
    }
}
