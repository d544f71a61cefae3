/*
 * Encrypts or decrypts a string with a fixed key through PKCSKeyGenerator. Passing true turns
 * UTF-8 text into Base64 ciphertext, and passing false turns Base64 back into UTF-8 text. A new
 * generator is built on every call, so the two directions round-trip only while the key, salt and
 * count arguments stay the same.
 */
using System;
using System.Security.Cryptography;
using System.Text;
namespace Core.Common
{
    public class PKCSKey
    {
        public static string Rcode(string msg, bool encrypt)
        {
            string key = "YOUR_KEY_HERE";
            sbyte[] salt = new sbyte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
            int count = 0x13;
            PKCSKeyGenerator gen = new PKCSKeyGenerator(key, Array.ConvertAll(salt, r => (byte)r), count, 1);
            try
            {
                if (encrypt)
                {
                    byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(msg);
                    byte[] outBytes = gen.Encryptor.TransformFinalBlock(inputBytes, 0, inputBytes.Length);
                    return Convert.ToBase64String(outBytes);
                }
                else
                {
                    // Input that is not valid Base64 throws a FormatException here, and it reaches
                    // the caller through the catch block.
                    byte[] encryBytes = Convert.FromBase64String(msg);
                    byte[] decryBytes = gen.Decryptor.TransformFinalBlock(encryBytes, 0, encryBytes.Length);
                    return System.Text.Encoding.UTF8.GetString(decryBytes);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
