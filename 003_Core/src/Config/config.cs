using System;
using System.Collections.Generic;

namespace Core.Config
{
    /// <summary>
    /// The root of a settings tree: its sections by name.
    /// </summary>
    [Serializable]
    public class config
    {
        private List<section> _sections = new List<section>();
        public List<section> sections
        {
            get { return _sections; }
            set { _sections = value ?? new List<section>(); }
        }

        public section GetSection(string name, string desc = null)
        {
            lock (_sections)
                return _sections.Find(s => s.name == name);
        }

        /// <summary>
        /// Returns the section of that name, created when there is none.
        /// </summary>
        public section AddSection(string name)
        {
            lock (_sections)
            {
                section s = _sections.Find(x => x.name == name);
                if (s == null)
                {
                    s = new section(name);
                    _sections.Add(s);
                }
                return s;
            }
        }

        public void RemoveSection(string name)
        {
            lock (_sections)
                _sections.RemoveAll(s => s.name == name);
        }
    }

    public static class ConfigFileHelper
    {
        /// <summary>The settings file that a ConfigManage made without a name uses.</summary>
        public static string ConfigFileName = "ServerConfig.json";
    }
}
