/*
 * Keeps one config tree of sections and items and moves it between a UTF-8 JSON file and memory
 * with Newtonsoft.Json. LoadFile and SaveConfigFile both take the instance's ReaderWriterLock as a
 * writer, with a 5-second timeout. The get, set, add and remove helpers work on ConfigObj without
 * taking that lock. The set helpers create an item when the name is missing and attach it through
 * AddItem.
 */
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using System.Threading;
using Core.Common;

namespace Core.Config
{
    public class ConfigManage
    {
        private TimeSpan lockTimeOut;
        /// <summary>
        /// Created in init. It is per instance, so two ConfigManage objects working on the same
        /// file do not coordinate with each other.
        /// </summary>
        private ReaderWriterLock rwLock;
        
        private string fileName;
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        private Newtonsoft.Json.Formatting jsonFormatting;
        
        /// <summary>
        /// Stays null until first read through ConfigObj, whose getter creates an empty config. The
        /// property therefore never returns null, even after null has been assigned to it.
        /// </summary>
        private config configObj;
        public config ConfigObj
        {
            get
            {
                if (configObj == null) {
                    configObj = new config();
                }
                return configObj;
            }
            set
            {
                configObj = value;
            }
        }

        public ConfigManage()
        {
            fileName = ConfigFileHelper.ConfigFileName;
            jsonFormatting = Newtonsoft.Json.Formatting.None;
            configObj = null;
            init();
        }
        /// <summary>
        /// The argument replaces the default name only after init has run, and then the file is
        /// loaded at once.
        /// </summary>
        public ConfigManage(string fileName)
        {
            this.fileName = ConfigFileHelper.ConfigFileName;
            jsonFormatting = Newtonsoft.Json.Formatting.None;
            configObj = null;
            init();

            FileName = fileName;
            LoadFile(FileName);
        }

        /// <summary>
        /// Must run before LoadFile or SaveConfigFile, since both use rwLock; each constructor
        /// calls it.
        /// </summary>
        private void init()
        {
            rwLock = new ReaderWriterLock();
            lockTimeOut = TimeSpan.FromMilliseconds(5000);
        }
        public void LoadFile(string fileName)
        {
            // A null or empty name, or a path that ends in a directory separator (GetFileName
            // returns empty), does nothing and keeps the current ConfigObj.
            if (string.IsNullOrEmpty(fileName)) return;
            //只能加载文件
            if (Path.GetFileName(fileName) == string.Empty) return; 
            //如果文件不存在,创建默认文件
            if (!File.Exists(fileName)) {
                // A missing file is first written with an empty config, so the read below finds a
                // file.
                ConfigObj = new config();
                SaveConfigFile(fileName);
            }
            FileStream fs = null;
            try
            {
                // Throws after waiting 5000 ms if another thread holds the lock. The exclusive
                // writer lock is used for reading too, so a load and a save on this instance never
                // overlap.
                rwLock.AcquireWriterLock(lockTimeOut);
                fs = File.Open(fileName, FileMode.OpenOrCreate);
                fs.Seek(0, SeekOrigin.Begin);
                byte[] datas = new byte[fs.Length];
                fs.Read(datas, 0, datas.Length);
                fs.Close();
                fs.Dispose();
                // The parsed tree replaces ConfigObj entirely. An empty file makes
                // DeserializeObject return null, and the getter then supplies a fresh config on
                // its next access.
                ConfigObj = JsonConvert.DeserializeObject<config>(Encoding.UTF8.GetString(datas));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // A wait that timed out holds no lock to release.
                if (rwLock.IsWriterLockHeld) rwLock.ReleaseWriterLock();
                // The stream was already closed in the try block, and a second Dispose on it has
                // no effect.
                if (fs != null) fs.Dispose();
            }             
        }

        public void SaveConfigFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return;

            FileStream fs = null;
            try
            {
                rwLock.AcquireWriterLock(lockTimeOut);
                // Ignore leaves out members that hold default values, such as null strings and
                // zero ticks, so those come back as defaults on load. jsonFormatting is set to
                // None, so the file is a single line.
                JsonSerializerSettings setting = new JsonSerializerSettings()
                {
                    DefaultValueHandling = DefaultValueHandling.Ignore
                    ,
                    Formatting = jsonFormatting
                };

                string jsondata = JsonConvert.SerializeObject(ConfigObj, setting);

                byte[] data = Encoding.UTF8.GetBytes(jsondata);
                // FileMode.Create truncates an existing file, so shorter JSON leaves no stale
                // bytes behind.
                fs = File.Open(fileName, FileMode.Create);
                fs.Seek(0, SeekOrigin.Begin);
                fs.Write(data, 0, data.Length);
                fs.Flush();
                fs.Close();
                fs.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // A wait that timed out holds no lock to release.
                if (rwLock.IsWriterLockHeld) rwLock.ReleaseWriterLock();
                if (fs != null) fs.Dispose();
            }            
        }

        public void LoadJsonData(string json)
        {
            if (string.IsNullOrEmpty(json)) return;
            // Replaces the whole tree without taking the lock. A null or empty string keeps the
            // current tree.
            ConfigObj = JsonConvert.DeserializeObject<config>(json);
        }
        public void LoadJsonData(byte[] data)
        {
        }

        public void SaveConfigFile()
        {
            SaveConfigFile(FileName);
        }

        //按节点名称获取节点信息
        public section GetSection(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;

            return ConfigObj.GetSection(name);
        }

        //按节点名称与项名称获取项信息
        public item GetItem(string secName, string itemName)
        {
            section sec = GetSection(secName);
            // Returns null when the section is missing or has no items.
            if (sec == null || sec.items == null || sec.items.Count == 0) return null;

            return sec.GetItem(itemName);
        }

        //按节点名称与项名称获取项内容[字符串]
        public string GetItemStringValue(string secName, string itemName)
        {
            item it = GetItem(secName, itemName);
            if (it == null ) return null;

            return it.GetStringValue();
        }

        //按节点名称与项名称获取项内容[节点]
        public section GetItemSectionValue(string secName, string itemName)
        {
            item it = GetItem(secName, itemName);
            if (it == null) return null;

            return it.GetSectionValue();
        }        

        //按节点名称与项名称获取项内容[object]
        public T GetItemValue<T>(string secName, string itemName)
        {
            item it = GetItem(secName, itemName);
            // A missing item gives default(T), for example 0 for int, which looks the same as a
            // stored zero.
            if (it == null) return default(T);

            return it.GetValue<T>();
        }

        //按节点名称与项名称更新或追加项值
        public item SetItemStringValue(string secName, string itemName, string val)
        {
            item it = GetItem(secName, itemName);
            // An existing item is changed in place. AddItem then finds that name already in the
            // section and stores nothing new, so no duplicate appears.
            if (it == null)  it = new item(itemName);
            
            // Only this slot changes. An older cstrvalue or objvalue stays, but GetStringValue
            // reads strvalue first, so an item holding cstrvalue "a" and then given strvalue "b"
            // returns "b".
            it.strvalue = val;
            AddItem(secName, it);
            return it;
        }
        public item SetItemCStringValue(string secName, string itemName, string val)
        {
            item it = GetItem(secName, itemName);
            if (it == null) it = new item(itemName);

            it.cstrvalue = val;
            AddItem(secName, it);
            return it;
        }
        public item SetItemSectionValue(string secName, string itemName, section val)
        {
            item it = GetItem(secName, itemName);
            if (it == null) it = new item(itemName);
            
            // The section object stays in objvalue in memory, but after a save and reload that
            // slot holds a JSON token instead.
            it.objvalue = val;
            AddItem(secName, it);
            return it;
        }

        //按名称追加节点
        public section AddSection(string secName)
        {
            return ConfigObj.AddSection(secName);
        }

        //追加项
        public item AddItem(string secName, item item)
        {            
            section sec = AddSection(secName); //如果节点名称不存在创建新节点
            // If the section already holds an item with the same name, the argument is returned
            // here even though the section keeps its earlier item.
            sec.AddItem(item);

            return item;
        }

        //按节点名称移除节点
        public void RemoveSection(string secName)
        {
            ConfigObj.RemoveSection(secName);
        }

        //按节点名称与项名称移除项
        public void RemoveItem(string secName, string itemName)
        {
            section sec = ConfigObj.GetSection(secName);
            // An unknown section name does nothing.
            if (sec != null)
            {
                sec.RemoveItem(itemName);
            }
        }

    }
}
