/*
 * Encrypts and decrypts strings with Rijndael in CBC mode with PKCS7 padding. The key and IV are
 * read as text from GlobalCache under "aesKey" and "aesIV" at the start of every call. Encrypt
 * turns UTF-8 text into Base64 cipher text, and Decrypt reverses it. When decryption fails for any
 * reason, Decrypt hands its input back unchanged.
 */
using System;
using System.Text;

using Core.Cache;
using System.Security.Cryptography;

namespace Core.Common
{
    public class AesUtility
    {
        /// <summary>
        /// The key and IV are kept as text and turned into bytes by UTF-8, so their byte length
        /// must be one Rijndael accepts. For example, 16 ASCII characters give a 128-bit key and a
        /// 16-byte IV; other lengths make the Key or IV setter throw.
        /// </summary>
        private static string key = "";
        private static string iv = "";

        /// <summary>
        /// Runs at the start of both Encrypt and Decrypt, so a changed cache entry is used on the
        /// next call.
        /// </summary>
        private static void loadKeys()
        {
            key = GlobalCache.GetObject<string>("aesKey");
            iv = GlobalCache.GetObject<string>("aesIV");
        }

        public static string Encrypt(string text)
        {
            loadKeys();
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
            byte[] ivArray = UTF8Encoding.UTF8.GetBytes(iv);
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(text);

            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray;
            rDel.IV = ivArray;
            rDel.Mode = CipherMode.CBC;
            rDel.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = rDel.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            // Base64 keeps the cipher text storable as a string, and Decrypt expects this exact
            // form.
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        public static string Decrypt(string text)
        {
            try
            {
                loadKeys();
                byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
                byte[] ivArray = UTF8Encoding.UTF8.GetBytes(iv);
                byte[] toEncryptArray = Convert.FromBase64String(text);

                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Key = keyArray;
                rDel.IV = ivArray;
                rDel.Mode = CipherMode.CBC;
                rDel.Padding = PaddingMode.PKCS7;

                ICryptoTransform cTransform = rDel.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                return UTF8Encoding.UTF8.GetString(resultArray);
            }
            catch (Exception ex)
            {
                // Bad Base64, a wrong key or a padding error all end here, so a value that was
                // never encrypted passes through Decrypt as is.
                return text;
            }
            
        }

    }
}
