/*
 * Signs and sends gateway calls over HTTP POST, either synchronously or as an asynchronous job
 * whose result is fetched later by request id. Every call goes through appendSystemParamsToUrl,
 * which puts the system parameters on the query string and appends a signature computed from those
 * parameters, the app secret and the posted body. Each raw response first passes the
 * format-specific error check and is then handed to the parser chosen by the format field.
 * executeAsyn runs the whole async flow with polling, while sendRequest and getResponse split it
 * so the caller keeps the request id and API name between the two calls.
 */
using com.prisavik.bop.client;
using com.prisavik.bop.request;
using com.prisavik.bop.response.parser;
using com.prisavik.bop.response.parser.impl;
using com.prisavik.bop.utils;
using Newtonsoft.Json;
using log4net;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.IO;
using System.Security.Cryptography;

namespace com.prisavik.bop.client.impl
{
    public class BopRestClient : IBopClient, IAsyncBopClient
    {
        /// <summary>
        /// Logger named after the declaring type; request bodies and responses are logged in full,
        /// while URLs pass through hideSession first.
        /// </summary>
        private static readonly ILog LOG = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Query parameter names for the system parameters; the same constants key the dictionary
        /// that gets signed, so the URL and the signature input use identical names.
        /// </summary>
        private const String APP_KEY = "appKey";

        private const String FORMAT = "format";

        private const String METHOD = "method";

        private const String TIMESTAMP = "timestamp";

        private const String VERSION = "version";

        private const String SIGN = "sign";

        /// <summary>
        /// The session value is sent under the "token" parameter name, which is also the text
        /// hideSession masks.
        /// </summary>
        private const String SESSION = "token";

        private const String TYPE = "type";

        private String serverUrl;

        private String appKey;

        /// <summary>
        /// Used only as signing input in appendSystemParamsToUrl; it is never placed on the URL.
        /// </summary>
        private String appSecret;

        /// <summary>
        /// Decides both the error check and the parser: only the exact XML constant selects XML
        /// parsing, and only the exact JSON constant selects the JSON error check.
        /// </summary>
        private String format = Constants.FORMAT_JSON;

        /// <param name="serverUrl">服务请求网关</param>
        public BopRestClient(String serverUrl, String appKey, String appSecret)
        {
            this.appKey = appKey;
            this.appSecret = appSecret;
            this.serverUrl = serverUrl;
        }

        /// <summary>
        /// Chains to the three-argument constructor first, then overrides the default JSON format.
        /// </summary>
        public BopRestClient(String serverUrl, String appKey, String appSecret, String format) :
            this(serverUrl, appKey, appSecret)
        {
            this.format = format;
        }

        public T execute<T>(IBopRequest request, String session) where T : class
        {
            var postData = Newtonsoft.Json.JsonConvert.SerializeObject(request);
            LOG.Info("请求报文：" + postData);

            // Type "sync" with no async id, so the URL carries no asynRequestId; the signature
            // covers postData, which is the same string that gets posted.
            String requestUrl = appendSystemParamsToUrl(serverUrl, request.apiName, session, "sync", null, postData);
            String rsp;
            try
            {
                LOG.Info("请求url：" + hideSession(requestUrl, session));
                rsp = WebUtils.doPost(requestUrl, postData);
                LOG.Info("响应信息：" + rsp);
            }
            catch (Exception e)
            {
                throw e;
            }
            
            // Error payloads are checked before any parsing is attempted.
            tryParseException(rsp);

            return getResposeParser<T>(format).parse(rsp, request.apiName);
        }

        /// <summary>
        /// 异步请求结果接口
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="session">访问的token</param>
        /// <param name="outTime">获取结果的超时时间，单位：毫秒</param>
        public T executeAsyn<T>(IBopRequest request, String session, int outTime) where T : class
        {
            // Worked example: outTime 3000 gives maxOutLoop 30, so at most 30 result polls with
            // 100 ms sleeps between them; integer division makes any outTime under 100 give 0, so
            // the first null result already times out.
            var maxInterval = 100; //轮询间隔
            var maxOutLoop =  outTime/maxInterval; //轮询次数
            var postData = JsonUtil.beanToString(request);
            LOG.Info("请求报文：" + postData);

            //请求异步服务
            String rsp;
            String requestUrl = appendSystemParamsToUrl(serverUrl, request.apiName, session, "asyn", null, postData);
            
            try
            {
                 rsp = WebUtils.doPost(requestUrl, postData);
            }
            catch (IOException e)
            {
                throw new BopException(e.Message, e);
            }
            tryParseException(rsp);
            //解析响应结果，获取异步请求id
            String requestId = getRequestId(rsp);

            // The result URL uses type "result" plus the async id, and signs the literal body "."
            // which is also what each poll posts.
            String getResultUrl = appendSystemParamsToUrl(serverUrl, request.apiName, session, "result", requestId, ".");
            LOG.Info("获取结果地址：" + hideSession(getResultUrl, session));

            //请求异步结果
            int loopNum = 1;
            while (true)
            {
                try
                {
                    rsp = WebUtils.doPost(getResultUrl, ".");
                    LOG.Info("第" + loopNum + "次" + "响应结果：" + rsp);
                    tryParseException(rsp);

                    // A null parse result means the job has not finished yet; any non-null value
                    // ends the polling.
                    T asynResult = getResposeParser<T>(format).parse(rsp, request.apiName);
                    if (asynResult != null)
                    {
                        return asynResult;
                    }

                    loopNum++;
                    if (loopNum > maxOutLoop)
                    {
                        LOG.Info("响应超时...");
                        throw new BopException("system.error", "time out!");
                    }

                    System.Threading.Thread.Sleep(maxInterval);
                }
                catch (Exception e)
                {
                    // Everything thrown inside the loop, including the timeout above and error
                    // payloads, leaves wrapped as a BopException carrying the inner message.
                    throw new BopException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// 发送异步请求
        /// </summary>
        public String sendRequest(IBopRequest request, String session)
        {
            var postData = JsonUtil.beanToString(request);
            LOG.Info("请求报文：" + postData);

            //请求异步服务
            String getReqIdUrl = appendSystemParamsToUrl(serverUrl, request.apiName, session, "asyn", null, postData);
            LOG.Info("请求地址：" + hideSession(getReqIdUrl, session));
            String rsp;
            try
            {
                rsp = WebUtils.doPost(getReqIdUrl, postData);
            }
            catch (IOException e)
            {
                throw new BopException(e.Message, e);
            }

            LOG.Info("响应结果：" + rsp);
            tryParseException(rsp);
            //解析响应结果，获取异步请求id
            String requestId = getRequestId(rsp);
            LOG.Info("请求id：" + requestId);
            // The caller must keep this id together with the API name in order to call getResponse
            // later.
            return requestId;
        }


        /// <summary>
        /// Polls exactly once and does not loop, so for a pending job it returns whatever the
        /// parser yields for an unfinished result, which executeAsyn treats as null.
        /// </summary>
        public T getResponse<T>(String requestId, String session, String requestApiName) where T : class
        {
            String getResultUrl = appendSystemParamsToUrl(serverUrl, requestApiName, session, "result", requestId, ".");
            LOG.Info("获取结果地址：" + hideSession(getResultUrl, session));

            //请求异步结果
            try
            {
                string rsp = WebUtils.doPost(getResultUrl, ".");
                LOG.Info("响应结果：" + rsp);
                tryParseException(rsp);
                return getResposeParser<T>(format).parse(rsp, requestApiName);
            }
            catch (Exception e)
            {
                throw new BopException(e.Message, e);
            }

        }

        /// <summary>
        /// Any format other than the JSON constant receives the XML error check.
        /// </summary>
        private void tryParseException(String rsp)
        {
            if (Constants.FORMAT_JSON.Equals(format))
            {
                BopUtils.tryParseException(rsp);
            }
            else
            {
                BopUtils.tryParseXmlException(rsp);
            }
        }


        /// <summary>
        /// Creates a new parser on each call; any format other than the XML constant gets JSON
        /// parsing.
        /// </summary>
        private IBopResponseParser<T> getResposeParser<T>(String format) where T : class
        {
            if (format.Equals(Constants.FORMAT_XML))
            {
                //解析响应结果
                return new XmlResposeParser<T>();
            }
            else
            {
                return new JsonResposeParser<T>();
            }

        }

        private String appendSystemParamsToUrl(String url, string apiName, String session, String type, String asynId, String body)
        {
            //构造请求uri
            String timestamp = GetTimeStamp();
            // The single timestamp read above is shared by the query string and the signed map, so
            // both carry the same value; values are appended without URL encoding, and the version
            // is fixed at 3.0.
            StringBuilder builder = new StringBuilder(url).Append("?")
                .Append(METHOD).Append("=").Append(apiName).Append("&")
                .Append(VERSION).Append("=3.0&")
                .Append(APP_KEY).Append("=").Append(appKey).Append("&")
                .Append(FORMAT).Append("=").Append(format).Append("&")
                .Append(TIMESTAMP).Append("=").Append(timestamp).Append("&")
                .Append(SESSION).Append("=").Append(session).Append("&")
                .Append(TYPE).Append("=").Append(type);

            if (asynId != null)
            {
                builder.Append("&").Append("asynRequestId").Append("=").Append(asynId);
            }

            try
            {
                // The same parameters as the query string go into the signed map, plus
                // asynRequestId when present; the sign parameter itself is left out and appended
                // last.
                var sysPara = new Dictionary<string, string>();
                sysPara.Add(METHOD, apiName);
                sysPara.Add(VERSION, "3.0");
                sysPara.Add(APP_KEY, appKey);
                sysPara.Add(FORMAT, format);
                sysPara.Add(TIMESTAMP, timestamp);
                sysPara.Add(SESSION, session);
                sysPara.Add(TYPE, type);

                if (asynId != null)
                {
                    sysPara.Add("asynRequestId", asynId);
                }

                builder.Append("&").Append(SIGN).Append("=").Append(
                        BopUtils.signTopRequest(sysPara, appSecret, body));
            }
            catch (Exception e)
            {
                // Any failure during signing surfaces as a BopException.
                throw new BopException(e.Message, e);
            }

            return builder.ToString();

        }
        /// <summary>
        /// timestamp：精确到毫秒
        /// </summary>
        public static String GetTimeStamp()
        {
            // Milliseconds since the Unix epoch in UTC; for example, one second after the epoch
            // yields "1000".
            var  ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalMilliseconds).ToString();
        }


        private String getRequestId(String rsp)
        {
            if (Constants.FORMAT_JSON.Equals(format))
            {
                return BopUtils.getJsonRequestId(rsp);
            }
            else
            {
                return BopUtils.getXmlRequestId(rsp);
            }
        }

        private static String hideSession(String url, String session)
        {
            // An empty or null session leaves the URL untouched; otherwise the exact
            // "token=<session>" text is replaced with "token=***".
            if (String.IsNullOrEmpty(session))
            {
                return url;
            }
            return url.Replace(SESSION + "=" + session, SESSION + "=***");
        }

    }

}
