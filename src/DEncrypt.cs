/*
 * Encrypts and decrypts strings with AES under a key derived from a built-in passphrase. CreateAes
 * hashes the passphrase with SHA-256 into a 32-byte key. Encrypt puts a fresh random IV in front
 * of the ciphertext and Base64-encodes both together. Decrypt splits that IV back off before
 * decrypting. Text is UTF-8 both ways, so Decrypt reverses only what Encrypt made with the same
 * passphrase.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Stone.Common
{
    /// <summary>
    /// 字符串加密解密(AES，密文为Base64)
    /// </summary>
    public class DEncrypt
    {
        /// <summary>
        /// 默认密钥
        /// </summary>
        private const string DefaultKey = "Stone.Common";

        /// <summary>
        /// 加密字符串，随机向量放在密文前面
        /// </summary>
        /// <param name="Text">要加密的字符串</param>
        /// <returns>Base64密文</returns>
        public static string Encrypt(string Text)
        {
            using (Aes aes = CreateAes())
            {
                // A new IV on each call makes the same text encrypt to different output each time.
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(Text);
                        cs.Write(data, 0, data.Length);
                    }
                    // Read only after the inner using has closed the CryptoStream, which writes
                    // the final padded block; e.g. 5 bytes of text give 16 bytes of ciphertext
                    // after the 16-byte IV, and 32 bytes give 44 Base64 characters.
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="Text">Base64密文</param>
        /// <returns>原字符串</returns>
        public static string Decrypt(string Text)
        {
            byte[] data = Convert.FromBase64String(Text);
            using (Aes aes = CreateAes())
            {
                // BlockSize is 128 bits, so the IV is the first 16 bytes; input shorter than that
                // makes Array.Copy throw.
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                // Decrypts everything after the IV and strips the padding; padding that does not
                // check out throws CryptographicException.
                byte[] plain = aes.CreateDecryptor().TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                return Encoding.UTF8.GetString(plain);
            }
        }

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                // SHA-256 yields 32 bytes, so AES runs with a 256-bit key.
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(DefaultKey));
            }
            return aes;
        }
    }
}
