using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;

namespace Core.SysTools
{
    /// <summary>
    /// The root CA that the setting holds (PEM or base64 DER): read it, look for it in the
    /// machine's root store, install it there with certutil.
    /// </summary>
    public class CAHelper
    {
        public static X509Certificate2 MakeCA(string cacert)
        {
            if (string.IsNullOrEmpty(cacert))
                return null;
            return new X509Certificate2(Convert.FromBase64String(Regex.Replace(cacert, "-----[^-]+-----|\\s", "")));
        }

        public static bool CheckCA(X509FindType findType, string value)
        {
            X509Store store = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                return store.Certificates.Find(findType, value, false).Count > 0;
            }
            finally
            {
                store.Close();
            }
        }

        public static void CmdInstallCA(string cacert)
        {
            string file = Path.Combine(Path.GetTempPath(), "root_ca.cer");
            File.WriteAllBytes(file, MakeCA(cacert).RawData);
            CommandExecutor.Execute("certutil", "-addstore -f Root \"" + file + "\"");
        }
    }
}
