using System;
using System.Security.Cryptography;
using System.Text;

namespace Core.Common
{
    /// <summary>
    /// PKCS#5 v1.5 password-based key derivation with MD5: the password and salt are hashed,
    /// then the hash is hashed again (iterations in all); segments of that output are joined, and
    /// the first 8 bytes are the DES key, the next 8 the IV.
    /// </summary>
    public class PKCSKeyGenerator
    {
        private readonly byte[] key = new byte[8];
        private readonly byte[] iv = new byte[8];
        private readonly DESCryptoServiceProvider des = new DESCryptoServiceProvider();

        public PKCSKeyGenerator(string keystring, byte[] salt, int iterations, int segments)
        {
            byte[] psbytes = Encoding.UTF8.GetBytes(keystring);
            byte[] data = new byte[psbytes.Length + salt.Length];
            Array.Copy(psbytes, data, psbytes.Length);
            Array.Copy(salt, 0, data, psbytes.Length, salt.Length);
            byte[] keymaterial = new byte[16 * segments];
            using (MD5 md5 = MD5.Create())
            {
                byte[] result = new byte[0];
                for (int j = 0; j < segments; j++)
                {
                    byte[] hash = new byte[result.Length + data.Length];
                    Array.Copy(result, hash, result.Length);
                    Array.Copy(data, 0, hash, result.Length, data.Length);
                    result = hash;
                    for (int i = 0; i < iterations; i++)
                        result = md5.ComputeHash(result);
                    Array.Copy(result, 0, keymaterial, j * 16, result.Length);
                }
            }
            Array.Copy(keymaterial, 0, key, 0, 8);
            Array.Copy(keymaterial, 8, iv, 0, 8);
        }

        public ICryptoTransform Encryptor
        {
            get { return des.CreateEncryptor(key, iv); }
        }

        public ICryptoTransform Decryptor
        {
            get { return des.CreateDecryptor(key, iv); }
        }
    }
}
