/*
 * Returns lowercase hexadecimal MD5 digests of either a string's bytes or a whole file's bytes,
 * both passing through one helper.
 */
using System.IO;
using System.Text;

namespace Stone.Common.Biz
{
    /// <summary>
    /// MD5 哈希串
    /// </summary>
    internal class MD5
    {
        /// <summary>
        /// 字符串(Encoding.Default 字节)的MD5哈希串，32位小写16进制
        /// </summary>
        internal static string MDString(string str)
        {
            // Encoding.Default depends on the runtime and platform, so the same text can give
            // different bytes, and so a different hash, on another system.
            return MD5Hex(Encoding.Default.GetBytes(str));
        }

        /// <summary>
        /// 文件内容的MD5哈希串，32位小写16进制
        /// </summary>
        internal static string MDFile(string fileName)
        {
            return MD5Hex(File.ReadAllBytes(fileName));
        }

        private static string MD5Hex(byte[] data)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(data))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
