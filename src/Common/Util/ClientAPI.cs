/*
 * Collects string form fields in call order and posts them as one URL-encoded form, blocking until
 * the reply arrives. The HTTP status becomes a ResponseResult whose ErrorCode is "0" on success or
 * the numeric status otherwise, with the reply text in Body. All instances share one HttpClient,
 * but each instance keeps its own field list, so fields go only with that instance's Invoke calls.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace user.Analysis.Common.Util
{
    /// <summary>
    /// 接口调用类, 以UTF-8表单POST参数
    /// </summary>
    public class ClientAPI
    {
        private static HttpClient _httpClient = new HttpClient();

        private IList<StringField> _fields = new List<StringField>();

        /// <summary>
        /// 添加字符串参数, null 为空字符串
        /// </summary>
        /// <param name="fieldName">参数名</param>
        /// <param name="value">参数值</param>
        public void AddStringParm(string fieldName, object value)
        {
            // A null value still posts the field name, with an empty value. Duplicate names are
            // all kept, and fields are never cleared, so a second Invoke posts them again.
            _fields.Add(new StringField(fieldName, value == null ? string.Empty : value.ToString()));
        }

        /// <summary>
        /// 调用接口, 成功状态时错误代码为 0, 否则为HTTP状态码和原因
        /// </summary>
        /// <param name="requestUrl">接口地址</param>
        public ResponseResult Invoke(string requestUrl)
        {
            List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>>();
            foreach (StringField field in _fields)
            {
                form.Add(new KeyValuePair<string, string>(field.Key, field.Value));
            }
            // Blocks the calling thread on the async post. The response is disposed only after its
            // body has been read below.
            using (HttpResponseMessage response = _httpClient.PostAsync(requestUrl, new FormUrlEncodedContent(form)).GetAwaiter().GetResult())
            {
                // Any 2xx status gives code "0" with no message; a 404, for example, gives code
                // "404" and the server's reason phrase.
                ResponseResult result = response.IsSuccessStatusCode
                    ? new ResponseResult("0", null)
                    : new ResponseResult(((int)response.StatusCode).ToString(), response.ReasonPhrase);
                // The body is read for error statuses too, so callers can still inspect what the
                // server sent.
                result.Body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                return result;
            }
        }
    }
}
