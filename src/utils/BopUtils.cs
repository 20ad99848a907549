using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using com.prisavik.bop.client;
using com.prisavik.bop.response.entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace com.prisavik.bop.utils
{
    /// <summary>
    /// The gateway's sign rule, its error check and the request id of its replies.
    /// </summary>
    public class BopUtils
    {
        /// <summary>
        /// A JSON reply whose success is false raises BopException with its error code and message.
        /// </summary>
        public static void tryParseException(String json)
        {
            CommonResponse response = JsonConvert.DeserializeObject<CommonResponse>(json);
            if (!response.isSuccess())
            {
                ErrorResponse error = response.errorResponse ?? new ErrorResponse();
                throw new BopException(error.code, error.message);
            }
        }

        /// <summary>
        /// An XML reply with an errorResponse element raises BopException with its code and message.
        /// </summary>
        public static void tryParseXmlException(String xml)
        {
            XmlElement error = loadXml(xml)["errorResponse"];
            if (error != null)
            {
                throw new BopException(error["code"]?.InnerText, error["message"]?.InnerText);
            }
        }

        /// <summary>
        /// MD5, as upper-case hex, of appSecret + each name and value in ordinal name order + body +
        /// appSecret.
        /// </summary>
        public static String signTopRequest(IDictionary<String, String> parameters, String appSecret, String body)
        {
            StringBuilder text = new StringBuilder(appSecret);
            foreach (var parameter in parameters.OrderBy(p => p.Key, StringComparer.Ordinal))
            {
                text.Append(parameter.Key).Append(parameter.Value);
            }
            text.Append(body).Append(appSecret);
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text.ToString())));
        }

        public static String getJsonRequestId(String json)
        {
            return (String)JObject.Parse(json)["requestId"];
        }

        public static String getXmlRequestId(String xml)
        {
            return loadXml(xml)["requestId"]?.InnerText;
        }

        private static XmlElement loadXml(String xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }
    }
}
