/*
 * Fetches member accounts from a cloud member API. The request parameters are wrapped with fixed
 * branch and permission fields, serialized to JSON, AES-encrypted with the caller's key and
 * offset, and posted beside the merchant id. PageMemberAccount drives the call through
 * AuthenticationAES and turns the JSON reply into a list and a total. It reports problems through
 * err instead of throwing.
 */
using EVMETOR.AutoMess.Comm;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace EVMETOR.AutoMess.Service
{
    /// <summary>
    /// 会员账户服务
    /// </summary>
    public class CloudMemberService
    {
        /// <summary>
        /// 分页查询会员账户
        /// </summary>
        /// <param name="cloud_MerchantId">商户ID</param>
        /// <param name="cloud_PrivateSecretKey">秘钥</param>
        /// <param name="cloud_PrivateSecretOffset">数位</param>
        /// <param name="err">错误信息</param>
        /// <param name="total">总条数</param>
        /// <returns>会员账户列表</returns>
        public static List<CloudMemberAccountDTO> PageMemberAccount(string cloud_MerchantId, string cloud_PrivateSecretKey, string cloud_PrivateSecretOffset, ref string err, ref int total)
        {
            // total is reset and ret starts empty, so any failure returns an empty list with total
            // 0 and err set.
            total = 0;
            List<CloudMemberAccountDTO> ret = new List<CloudMemberAccountDTO>();
            try
            {
                string url = GetUrl("/member/system-service/app/user/member/pageBranchMemberAccount");
                Dictionary<string, object> param = new Dictionary<string, object>();
                param.Add("merchantId", cloud_MerchantId);
                // merchantId must be numeric text, because Convert.ToInt64 throws otherwise and
                // the catch copies that message into err.
                string json = AuthenticationAES(JsonConvert.SerializeObject(param), url, Convert.ToInt64(cloud_MerchantId), cloud_PrivateSecretKey, cloud_PrivateSecretOffset);
                CloudPageResponse<List<CloudMemberAccountDTO>> res = JsonConvert.DeserializeObject<CloudPageResponse<List<CloudMemberAccountDTO>>>(json);
                // Only returnCode 1000 counts as success; any other code copies the server message
                // into err and keeps the empty list.
                if (res != null && res.returnCode == 1000)
                {
                    ret = res.records;
                    total = res.total;
                }
                else
                {
                    err = res.message;
                }

            }
            catch (Exception ex)
            {
                err = ex.Message;
            }
            return ret;
        }

        /// <summary>
        /// AES混淆加密
        /// </summary>
        /// <param name="obj">业务数据参数</param>
        /// <param name="url">访问地址</param>
        /// <param name="merchantId">商户ID</param>
        /// <param name="privateSecretKey">秘钥</param>
        /// <param name="privateSecretOffset">数位</param>
        /// <param name="isAdm">是否SD访问</param>
        /// <returns>响应结果</returns>
        public static string AuthenticationAES(object obj, string url, long merchantId, string privateSecretKey, string privateSecretOffset, bool isAdm = false)
        {
            try
            {
                // The inner payload fixes branch "0000", permission flag 1 and a software number,
                // and carries obj as paramData; only merchantId travels unencrypted beside the
                // Base64 ciphertext.
                AesInfoDTO info = new AesInfoDTO();
                PrivateInfoDTO private_info = new PrivateInfoDTO();
                private_info.branchNo = "0000";
                private_info.dataPermissionFlag = 1;
                private_info.dataBranchNoArr = "0000";
                private_info.appSoftwareNo = "eshopxn6";
                private_info.paramData = obj;
                string encodeAES_data = EncodeAES(JsonConvert.SerializeObject(private_info), privateSecretKey, privateSecretOffset);
                info.merchantId = merchantId;
                info.data = encodeAES_data;

                string post_data = JsonConvert.SerializeObject(info);
                //数据请求
                return EVMETOR.AutoMess.Comm.HttpHelper.PostJson(url, post_data);
            }
            catch (Exception)
            {
                // Any failure while encrypting or posting yields an empty string instead of an
                // exception.
                return string.Empty;
            }
        }

        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="text">待加密字符串</param>
        /// <param name="key">加密秘钥</param>
        /// <param name="iv">初始化向量</param>
        /// <returns>加密值</returns>
        private static string EncodeAES(string text, string key, string iv)
        {
            // AES in CBC mode with PKCS7 padding. Key and IV are the UTF-8 bytes of the strings,
            // so the key must be 16, 24 or 32 bytes and the IV exactly 16, or the assignments
            // throw. A 16-character ASCII key gives 16 bytes, while 16 Chinese characters give 48
            // and fail.
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            rijndaelCipher.Mode = CipherMode.CBC;
            rijndaelCipher.Padding = PaddingMode.PKCS7;
            rijndaelCipher.KeySize = 128;
            rijndaelCipher.BlockSize = 128;
            byte[] pwdBytes = System.Text.Encoding.UTF8.GetBytes(key);
            rijndaelCipher.Key = pwdBytes;
            rijndaelCipher.IV = Encoding.UTF8.GetBytes(iv);
            ICryptoTransform transform = rijndaelCipher.CreateEncryptor();
            byte[] plainText = Encoding.UTF8.GetBytes(text);
            // The whole text is encrypted in one call, and PKCS7 always adds padding, so 16 bytes
            // of plaintext give 32 bytes of ciphertext before Base64.
            byte[] cipherBytes = transform.TransformFinalBlock(plainText, 0, plainText.Length);
            return Convert.ToBase64String(cipherBytes);

        }

        /// <summary>
        /// 获取URL
        /// </summary>
        /// <param name="operation">方法名</param>
        /// <returns>全URL</returns>
        private static string GetUrl(string operation)
        {
            // The host comes from the appSetting CloudMemberHost; without it IsTest (always true)
            // picks the test host.
            string host = System.Configuration.ConfigurationManager.AppSettings["CloudMemberHost"];
            string url;
            if (IsTest())
            {
                // The operation path is appended to the host as it is, so a host ending in a slash
                // produces a double slash.
                url = (host ?? "https://test-member.membercloud.example") + operation;
            }
            else url = (host ?? "https://shopapi.membercloud.example") + operation;
            return url;
        }

        /// <summary>
        /// 是否来自测试平台
        /// </summary>
        /// <returns>是否来自测试平台</returns>
        private static bool IsTest()
        {
            return true;
        }
    }
}
