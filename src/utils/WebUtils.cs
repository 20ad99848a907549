using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web;

namespace com.prisavik.bop.utils
{
    /// <summary>
    /// HTTP posts to the gateway. Any transport failure or HTTP error status is raised as
    /// IOException, which the clients turn into BopException.
    /// </summary>
    public class WebUtils
    {
        private static readonly HttpClient CLIENT = new HttpClient();

        /// <summary>
        /// Posts body as UTF-8 JSON and returns the reply body.
        /// </summary>
        public static String doPost(String url, String body)
        {
            return post(url, body, "application/json;charset=UTF-8");
        }

        /// <summary>
        /// Posts body with no Content-Type header and returns the reply body.
        /// </summary>
        public static String doPostWithoutContentType(String url, String body)
        {
            return post(url, body, null);
        }

        /// <summary>
        /// name=value pairs joined by &amp;, each value URL-encoded in the given charset.
        /// </summary>
        public static String buildQuery(IDictionary<String, String> parameters, String charset)
        {
            Encoding encoding = Encoding.GetEncoding(charset);
            return String.Join("&", parameters.Select(p => p.Key + "=" + HttpUtility.UrlEncode(p.Value, encoding)));
        }

        private static String post(String url, String body, String contentType)
        {
            var content = new ByteArrayContent(Encoding.UTF8.GetBytes(body));
            if (contentType != null)
            {
                content.Headers.TryAddWithoutValidation("Content-Type", contentType);
            }
            try
            {
                using (var response = CLIENT.Send(new HttpRequestMessage(HttpMethod.Post, url) { Content = content }))
                using (var reader = new StreamReader(response.EnsureSuccessStatusCode().Content.ReadAsStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (HttpRequestException e)
            {
                throw new IOException(e.Message, e);
            }
        }
    }
}
