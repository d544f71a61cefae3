/*
 * Turns a string into a compact text token and back. gzip encodes the text as UTF-8, compresses it
 * with GZip, Base64-encodes the bytes and reverses the first five characters; gunzip undoes these
 * steps in the opposite order. The private byte helpers do the stream work, while the public
 * string methods handle text encoding and the character swap.
 */
using System.Text;
using System.IO;
using System.IO.Compression;
using System;
using System.Runtime.CompilerServices;

namespace Core.Common
{
    public class ZipUtility
    {
        // 壓縮
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] gzipData(byte[] data)
        {
            try
            {
                using (var output = new MemoryStream())
                {
                    using (var gzipStream = new GZipStream(output, CompressionMode.Compress))
                    {
                        gzipStream.Write(data, 0, data.Length);
                        // Close writes the GZip footer into output before ToArray reads it, so the
                        // returned bytes are complete; ToArray still works after the MemoryStream
                        // has been closed.
                        gzipStream.Close();
                        return output.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception carrying only the message; the original
                // exception type and stack trace are not kept.
                throw new Exception(ex.Message);
            }
        }
        // 解壓縮
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] gunzipData(byte[] data)
        {
            try
            {
                byte[] buffer = new byte[4096];
                using (var input = new MemoryStream(data))
                {
                    using (var gzipStream = new GZipStream(input, CompressionMode.Decompress))
                    {
                        using (var output = new MemoryStream())
                        {
                            int count;
                            // Read returns 0 only at the end of the decompressed data, and each
                            // chunk of up to 4096 bytes is appended in order.
                            while ((count = gzipStream.Read(buffer, 0, buffer.Length)) != 0)
                            {
                                if (count > 0)
                                {
                                    output.Write(buffer, 0, count);
                                }
                            }

                            return output.ToArray();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        // GZip壓縮加密
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string gzip(string str)
        {
            string deStr = "";
            StringBuilder sb = null;
            try
            {
                byte[] dataByte = System.Text.Encoding.UTF8.GetBytes(str);//轉換為Byte陣列
                byte[] gdataByte = gzipData(dataByte);
                deStr = System.Convert.ToBase64String(gdataByte);//轉換為字串
                if (deStr.Length > 5)
                {
                    // The first five Base64 characters are written in reverse order, so "ABCDEFG"
                    // becomes "EDCBAFG".
                    char[] ffstr = deStr.Substring(0, 5).ToCharArray();//取前5
                    System.Array.Reverse(ffstr);//反轉
                    sb = new StringBuilder(deStr.Substring(5, deStr.Length - 5));
                    sb.Insert(0, ffstr);
                    ffstr = null;
                }
                else
                {
                    // If the Base64 text is five characters or fewer, the original uncompressed
                    // input is returned.
                    sb = new StringBuilder(str);
                }
            }
            catch
            {
                throw ;
            }
            return sb.ToString();
        }
        // GZip解密解壓縮
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string gunzip(string str)
        {
            string deStr = "";
            StringBuilder sb = null;
            try
            {
                // This is the same five-character reversal used by gzip; applying it a second time
                // restores the original order.
                if (str.Length > 5)
                {
                    char[] ffstr = str.Substring(0, 5).ToCharArray();//取前5
                    System.Array.Reverse(ffstr);//反轉
                    sb = new StringBuilder(str.Substring(5, str.Length - 5));
                    sb.Insert(0, ffstr);
                    ffstr = null;
                }
                else
                {
                    sb = new StringBuilder(str);
                }

                // Invalid Base64 text or data that is not GZip throws here and is handled by the
                // catch below.
                byte[] dataByte = System.Convert.FromBase64String(sb.ToString());
                byte[] gdataByte = gunzipData(dataByte);
                deStr = Encoding.UTF8.GetString(gdataByte);

            }
            catch
            {
                // On any failure the input is returned unchanged, so the caller cannot tell from
                // the result whether decoding took place.
                return str;
            }
            return deStr;
        }
    }
}
