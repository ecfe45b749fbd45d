/*
 * Posts a UTF-8 body and returns the response text. An HTTP error status that carries a response
 * is read just like a success, so callers must judge the body themselves.
 */
using System.IO;
using System.Net;
using System.Text;

namespace EVMETOR.AutoMess.Comm
{
    public static class HttpHelper
    {
        /// <summary>
        /// POST 一段 JSON，返回应答正文
        /// </summary>
        public static string PostJson(string url, string json)
        {
            return Post(url, json, "application/json; charset=utf-8");
        }

        /// <summary>
        /// POST 一段正文，返回应答正文（错误应答也返回其正文）
        /// </summary>
        public static string Post(string url, string body, string contentType)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = contentType;
            // The value is in milliseconds, so 30000 means 30 seconds.
            request.Timeout = 30000;
            byte[] data = Encoding.UTF8.GetBytes(body);
            // The body has to be written and the stream closed before GetResponse completes the
            // request.
            using (Stream s = request.GetRequestStream())
            {
                s.Write(data, 0, data.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
