/*
 * Holds one in-memory config object and moves it between memory and a JSON file. The file-name
 * constructor loads at once. LoadFile first writes an empty config when the file is missing and
 * then reads the file back. SaveConfigFile serialises the current object and leaves out default
 * values. Only file access takes the writer lock. The getters and setters below walk ConfigObj
 * through section and item, and each setter finds or creates its item and attaches it to the named
 * section.
 */
using System;
using System.Text;
using System.Xml;
using System.Threading;
using System.IO;
using Newtonsoft.Json;

namespace Core.Config
{
    /// <summary>
    /// 配置文件管理类
    /// </summary>
    public class ConfigManage
    {
        /// <summary>
        /// Timeout for taking rwLock, set to five seconds by init. AcquireWriterLock throws
        /// ApplicationException when the timeout expires.
        /// </summary>
        TimeSpan lockTimeOut;
        /// <summary>
        /// Created per instance, so it orders only the file access made through this object.
        /// </summary>
        ReaderWriterLock rwLock;
        /// <summary>
        /// 配置文件名称
        /// </summary>
        string fileName = "ServerConfig.json";

        /// <summary>
        /// json数据格式
        /// </summary>
        Newtonsoft.Json.Formatting jsonFormatting = Newtonsoft.Json.Formatting.None;
        /// <summary>
        /// 配置文件名称
        /// </summary>
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }
        /// <summary>
        /// 配置文件对象
        /// </summary>
        config configObj = null;

        /// <summary>
        /// The getter creates an empty config when the field is null. Even after a null is
        /// assigned, for example from deserialising the text "null", the next read returns a fresh
        /// object rather than null.
        /// </summary>
        public config ConfigObj
        {
            get
            {
                if (configObj == null)
                {
                    configObj = new config();
                }
                return configObj;
            }
            set
            {
                configObj = value;
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public ConfigManage()
        {
            // Keeps the default name ServerConfig.json but loads nothing. Until LoadFile or
            // LoadJsonData runs, lookups see an empty config.
            init();
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="fileName"></param>
        public ConfigManage(string fileName)
        {
            // init must run first because LoadFile uses rwLock.
            init();
            FileName = fileName;
            LoadFile(FileName);
        }

        /// <summary>
        /// 初始化锁对象
        /// </summary>
        void init()
        {
            rwLock = new ReaderWriterLock();
            lockTimeOut = TimeSpan.FromSeconds(5);
        }

        #region function

        /// <summary>
        /// 文件加载
        /// </summary>
        /// <param name="fileName"></param>
        public void LoadFile(string fileName)
        {
            // Null or empty names, and paths ending in a directory separator (where GetFileName
            // gives an empty string), return without touching ConfigObj.
            if (string.IsNullOrEmpty(fileName)) { return; }
            if (Path.GetFileName(fileName) == string.Empty) { return; }
            // A missing file is first written with a fresh empty config, so the read below always
            // finds a file. SaveConfigFile takes and releases the writer lock itself before this
            // method takes it.
            if (!File.Exists(fileName))
            {
                ConfigObj = new config();
                SaveConfigFile(fileName);
            }
            try
            {
                rwLock.AcquireWriterLock((int)lockTimeOut.TotalMilliseconds);
                FileStream fs = File.Open(fileName, FileMode.Open);
                fs.Seek(0, System.IO.SeekOrigin.Begin);
                // The whole file is read into one buffer sized by its length and then decoded as
                // UTF-8. Whatever it holds replaces ConfigObj completely.
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                fs.Close();
                fs.Dispose();
                ConfigObj = JsonConvert.DeserializeObject<config>(System.Text.Encoding.UTF8.GetString(bytes));
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // The IsWriterLockHeld check keeps a timed-out acquire, which leaves no lock held,
                // from raising a second exception on release.
                if (rwLock.IsWriterLockHeld) rwLock.ReleaseWriterLock();
            }
        }
        /// <summary>
        /// 保存配置文件到json文件
        /// </summary>
        /// <param name="fileName"></param>
        public void SaveConfigFile(string fileName)
        {
            // Only a null or empty name is rejected. FileMode.Create below truncates an existing
            // file or creates a new one.
            if (string.IsNullOrEmpty(fileName)) { return; }
            try
            {
                rwLock.AcquireWriterLock((int)lockTimeOut.TotalMilliseconds);
                //序列化配置，忽略默认值
                JsonSerializerSettings opt = new JsonSerializerSettings();
                // Members that hold their type's default value, such as null strings or zero
                // ticks, are left out of the JSON and come back as defaults on load.
                opt.DefaultValueHandling = DefaultValueHandling.Ignore;
                opt.Formatting = jsonFormatting;
                string jsonStr = JsonConvert.SerializeObject(ConfigObj, opt);
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(jsonStr);
                using (FileStream fs = File.Open(fileName, FileMode.Create))
                {
                    fs.Seek(0, System.IO.SeekOrigin.Begin);
                    fs.Write(bytes, 0, bytes.Length);
                    fs.Flush();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (rwLock.IsWriterLockHeld) rwLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// 加载json格式的配置文件
        /// </summary>
        /// <param name="json">json格式的配置字符串</param>
        public void LoadJsonData(string json)
        {
            // Empty input keeps the current config. Any other input replaces the whole config
            // rather than merging into it.
            if (string.IsNullOrEmpty(json)) { return; }
            ConfigObj = JsonConvert.DeserializeObject<config>(json);
        }

        /// <summary>
        /// 加载byte格式的配置文件
        /// </summary>
        /// <param name="data">byte[]</param>
        public void LoadJsonData(byte[] data)
        {

        }

        /// <summary>
        /// 保存配置文件到默认文件
        /// </summary>
        public void SaveConfigFile()
        {
            SaveConfigFile(FileName);
        }



        /// <summary>
        /// 通过名称获取对应的Section
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public section GetSection(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            return ConfigObj.GetSection(name, null);
        }
        /// <summary>
        /// 获得Item对象
        /// </summary>
        /// <param name="secName"></param>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public item GetItem(string secName, string itemName)
        {
            section sec = GetSection(secName);
            // A missing section and an empty section both give null, so callers test a single
            // null.
            if (sec == null || sec.items == null || sec.items.Count == 0) { return null; }
            return sec.GetItem(itemName);
        }
        /// <summary>
        /// 通过段落名称及item名称获取对应的值
        /// </summary>
        /// <param name="secName"></param>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public string GetItemStringValue(string secName, string itemName)
        {
            item it = GetItem(secName, itemName);
            if (it == null) return null;
            return it.GetStringValue();

        }
        /// <summary>
        /// 通过段落名称及item名称获取对应的获取Section值
        /// </summary>
        /// <param name="secName"></param>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public section GetItemSectionValue(string secName, string itemName)
        {
            item it = GetItem(secName, itemName);
            if (it == null) return null;
            return it.GetSectionValue();
        }
        /// <summary>
        /// 泛型返回值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="secName"></param>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public T GetItemValue<T>(string secName, string itemName)
        {
            item it = GetItem(secName, itemName);
            // A missing item gives default(T), for example 0 for int, so a missing value and a
            // stored zero look the same.
            if (it == null) return default(T);
            return it.GetValue<T>();
        }




        /// <summary>
        /// 设置字符串类型Item的值
        /// </summary>
        /// <param name="secName">所属段落部分</param>
        /// <param name="itemName">item名称</param>
        /// <param name="val">值</param>
        /// <returns></returns>
        public item SetItemStringValue(string secName, string itemName, string val)
        {
            item it = GetItem(secName, itemName);
            if (it == null) it = new item(itemName);
            // Only strvalue is set. Any cstrvalue or objvalue already on the item stays, though
            // readers prefer strvalue.
            it.strvalue = val;
            // For an existing item, section.AddItem finds it by name and adds nothing. A new item
            // is appended to the section that AddSection returns.
            AddItem(secName, it);
            return it;
        }

        /// <summary>
        /// 设置加密字符串类型Item的值
        /// </summary>
        /// <param name="secName">所属段落部分</param>
        /// <param name="itemName">item名称</param>
        /// <param name="val">值</param>
        /// <returns></returns>
        public item SetItemCStringValue(string secName, string itemName, string val)
        {
            item it = GetItem(secName, itemName);
            if (it == null) it = new item(itemName);
            // cstrvalue is plain text in memory. EncryptConvert encrypts it when the config is
            // saved and decrypts it on load.
            it.cstrvalue = val;
            AddItem(secName, it);
            return it;
        }

        /// <summary>
        /// 设置Section类型Item的值
        /// </summary>
        /// <param name="secName">所属段落部分</param>
        /// <param name="itemName">item名称</param>
        /// <param name="val">值</param>
        /// <returns></returns>
        public item SetItemSectionValue(string secName, string itemName, section val)
        {
            item it = GetItem(secName, itemName);
            if (it == null) it = new item(itemName);
            // The section is stored as given. After a save and reload it comes back as a JSON
            // object instead, which item.GetSectionValue handles by deserialising it.
            it.objvalue = val;
            AddItem(secName, it);
            return it;
        }

        /// <summary>
        /// 添加section
        /// </summary>
        /// <param name="secName"></param>
        /// <returns></returns>
        public section AddSection(string secName)
        {
            return ConfigObj.AddSection(secName);
        }

        /// <summary>
        /// 向对应section添加item
        /// </summary>
        /// <param name="secName"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public item AddItem(string secName, item item)
        {
            // The item goes into whatever section AddSection returns for secName.
            section sec = AddSection(secName);
            sec.AddItem(item);
            return item;
        }

        /// <summary>
        /// 删除section
        /// </summary>
        /// <param name="secName"></param>
        public void RemoveSection(string secName)
        {
            ConfigObj.RemoveSection(secName);
        }

        /// <summary>
        /// 删除item
        /// </summary>
        /// <param name="itemName"></param>
        public void RemoveItem(string secName, string itemName)
        {
            // A missing section is ignored, and nothing else is removed.
            section sec = ConfigObj.GetSection(secName, null);
            if (sec != null)
            {
                sec.RemoveItem(itemName);
            }
        }
        #endregion

    }
}
