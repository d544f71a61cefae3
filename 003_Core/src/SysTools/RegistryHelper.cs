using System;
using Microsoft.Win32;

namespace Core.SysTools
{
    /// <summary>
    /// Reads and writes one registry value under a root key. A path may also begin with the root's
    /// own name ("HKEY_LOCAL_MACHINE\…"), which is dropped.
    /// </summary>
    public class RegistryHelper
    {
        public static object GetRegistryData(RegistryKey root, string path, string name)
        {
            try
            {
                using (RegistryKey key = root.OpenSubKey(SubPath(root, path)))
                    return key == null ? null : key.GetValue(name);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool SetRegistryData(RegistryKey root, string path, string name, object value)
        {
            try
            {
                using (RegistryKey key = root.CreateSubKey(SubPath(root, path)))
                    key.SetValue(name, value);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string SubPath(RegistryKey root, string path)
        {
            return path.StartsWith(root.Name + "\\", StringComparison.OrdinalIgnoreCase) ? path.Substring(root.Name.Length + 1) : path;
        }
    }
}
