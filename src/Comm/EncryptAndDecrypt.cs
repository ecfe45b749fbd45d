/*
 * Wraps DES decryption with a fixed key for fields that are stored encrypted in the product
 * database, and adds UTF-8 Base64 encoding and decoding.
 */
using System;
using System.Text;

namespace EVMETOR.AutoMess.Comm
{
    public static class EncryptAndDecrypt
    {
        /// <summary>
        /// 产品数据库中加密字段（如储值余额 residual_amt）的密钥
        /// </summary>
        private const string FieldKey = "EVMETOR";

        /// <summary>
        /// 解密产品数据库中的加密字段，失败返回空
        /// </summary>
        public static string Decrypt(string text)
        {
            // Returns empty on any failure; the data layer's Residual then shows that as a balance
            // of 0.00.
            return DES.DESDecrypt(text, FieldKey);
        }

        /// <summary>
        /// Base64 编码（UTF-8）
        /// </summary>
        public static string EncodeBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Base64 解码（UTF-8）
        /// </summary>
        public static string DecodeBase64(string text)
        {
            // Unlike Decrypt, this method throws FormatException on invalid Base64 instead of
            // returning empty.
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }
    }
}
