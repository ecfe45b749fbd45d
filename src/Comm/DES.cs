/*
 * Decrypts Base64 DES-CBC ciphertext. The key and the IV are the same 8 bytes, taken from the MD5
 * hash of the UTF-8 key text. Every failure is turned into an empty string instead of an
 * exception.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace EVMETOR.AutoMess.Comm
{
    /// <summary>
    /// DES（CBC，PKCS7）：密钥与向量取密钥文字 MD5 的前 8 字节，密文为 Base64
    /// </summary>
    public static class DES
    {
        /// <summary>
        /// DES 解密，失败返回空
        /// </summary>
        public static string DESDecrypt(string text, string key)
        {
            try
            {
                // Invalid Base64 throws here; like a wrong key or bad padding, it ends in the
                // catch below.
                byte[] data = Convert.FromBase64String(text);
                using (var des = CreateProvider(key))
                {
                    return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (Exception)
            {
                // Callers cannot tell a decryption failure apart from a plaintext that really is
                // empty.
                return string.Empty;
            }
        }

        internal static DESCryptoServiceProvider CreateProvider(string key)
        {
            byte[] hash;
            using (var md5 = MD5.Create())
            {
                hash = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            byte[] k = new byte[8];
            // DES needs an 8-byte key, so only the first 8 of the 16 MD5 bytes are kept, and they
            // serve as the IV too.
            Array.Copy(hash, k, 8);
            return new DESCryptoServiceProvider { Key = k, IV = k, Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7 };
        }
    }
}
