// A stand-in for the invoicing platform's gateway, which can't be had here. It plays the gateway
// on 127.0.0.1 for one app, as ../shared/protocol.md describes: log in, refresh, and signed service
// calls that echo the request (sync) or keep it as a job (asyn, then result).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Gateway
{
    /// <summary>
    /// Serves http://127.0.0.1:port/ and answers one request at a time, so its state needs no lock.
    /// </summary>
    public class StubGateway : IDisposable
    {
        private readonly String appKey;
        private readonly String appSecret;
        private readonly HttpListener listener = new HttpListener();
        private readonly HashSet<String> accessTokens = new HashSet<String>();
        private readonly HashSet<String> refreshTokens = new HashSet<String>();
        /// <summary>
        /// Request bodies of the async jobs by id; a job in runningJobs has not been asked for yet.
        /// </summary>
        private readonly Dictionary<String, JToken> jobs = new Dictionary<String, JToken>();
        private readonly HashSet<String> runningJobs = new HashSet<String>();

        public String url { get; }

        public StubGateway(int port, String appKey, String appSecret)
        {
            this.appKey = appKey;
            this.appSecret = appSecret;
            url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(url);
        }

        public void start()
        {
            listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                try
                {
                    answer(context);
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 500;
                    context.Response.Close(Encoding.UTF8.GetBytes(e.ToString()), false);
                }
            }
        }

        private void answer(HttpListenerContext context)
        {
            NameValueCollection query = context.Request.QueryString;
            String body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            bool xml = false;
            JObject envelope;
            try
            {
                switch (query["grant_type"])
                {
                    case "client_credentials":
                        envelope = login(query);
                        break;
                    case "refresh_token":
                        envelope = refresh(query);
                        break;
                    default:
                        xml = "xml".Equals(query["format"]);
                        envelope = call(query, body);
                        break;
                }
            }
            catch (GatewayError e)
            {
                envelope = reply(query["method"], newId(), null);
                envelope["success"] = false;
                envelope["errorResponse"] = new JObject { ["code"] = e.code, ["message"] = e.Message };
            }
            String json = envelope.ToString(Formatting.None);
            String text = xml ? JsonConvert.DeserializeXmlNode(json, "bop_response").OuterXml : json;
            context.Response.ContentType = (xml ? "application/xml" : "application/json") + ";charset=UTF-8";
            context.Response.Close(Encoding.UTF8.GetBytes(text), false);
        }

        private JObject login(NameValueCollection query)
        {
            checkClient(query);
            String refreshToken = newId();
            refreshTokens.Add(refreshToken);
            return tokenReply(query, refreshToken);
        }

        private JObject refresh(NameValueCollection query)
        {
            checkClient(query);
            String refreshToken = query["refresh_token"];
            if (refreshToken == null || !refreshTokens.Contains(refreshToken))
            {
                throw new GatewayError("isv.invalid-refresh-token", "unknown refresh token");
            }
            return tokenReply(query, refreshToken);
        }

        private void checkClient(NameValueCollection query)
        {
            if (!appKey.Equals(query["client_id"]))
            {
                throw new GatewayError("isv.invalid-client", "unknown client_id");
            }
            if (!appSecret.Equals(query["client_secret"]))
            {
                throw new GatewayError("isv.invalid-client-secret", "wrong client_secret");
            }
        }

        private JObject tokenReply(NameValueCollection query, String refreshToken)
        {
            String accessToken = newId();
            accessTokens.Add(accessToken);
            return reply(query["method"], newId(), new JObject
            {
                ["access_token"] = accessToken,
                ["expires_in"] = 7200,
                ["refresh_token"] = refreshToken,
                ["scope"] = "all",
                ["token_type"] = "bearer"
            });
        }

        private JObject call(NameValueCollection query, String body)
        {
            if (!appKey.Equals(query["appKey"]))
            {
                throw new GatewayError("isv.invalid-app-key", "unknown appKey");
            }
            if (query["token"] == null || !accessTokens.Contains(query["token"]))
            {
                throw new GatewayError("isv.invalid-token", "unknown access token");
            }
            if (!sign(query, body).Equals(query["sign"]))
            {
                throw new GatewayError("isv.invalid-sign", "the sign does not match the parameters and body");
            }
            String id;
            switch (query["type"])
            {
                case "sync":
                    return reply(query["method"], newId(), parseBody(body));
                case "asyn":
                    id = newId();
                    jobs[id] = parseBody(body);
                    runningJobs.Add(id);
                    return reply(query["method"], id, null);
                case "result":
                    id = query["asynRequestId"];
                    if (id == null || !jobs.ContainsKey(id))
                    {
                        throw new GatewayError("isv.invalid-request-id", "unknown asynRequestId");
                    }
                    return reply(query["method"], id, runningJobs.Remove(id) ? null : jobs[id]);
                default:
                    throw new GatewayError("isv.invalid-type", "type must be sync, asyn or result");
            }
        }

        /// <summary>
        /// appSecret, each parameter but sign as name and value in ordinal name order, the body and
        /// appSecret again, hashed with MD5 as upper-case hex.
        /// </summary>
        private String sign(NameValueCollection query, String body)
        {
            var text = new StringBuilder(appSecret);
            foreach (String name in query.AllKeys.Where(k => k != "sign").OrderBy(k => k, StringComparer.Ordinal))
            {
                text.Append(name).Append(query[name]);
            }
            text.Append(body).Append(appSecret);
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text.ToString())));
        }

        private static JToken parseBody(String body)
        {
            try
            {
                return JToken.Parse(body);
            }
            catch (JsonReaderException)
            {
                throw new GatewayError("isv.invalid-body", "the request body is not JSON");
            }
        }

        /// <summary>
        /// A successful envelope; a null response leaves the response out.
        /// </summary>
        private static JObject reply(String method, String requestId, JToken response)
        {
            var envelope = new JObject { ["method"] = method, ["requestId"] = requestId, ["success"] = true };
            if (response != null)
            {
                envelope["response"] = response;
            }
            return envelope;
        }

        private static String newId()
        {
            return Guid.NewGuid().ToString("N");
        }

        private class GatewayError : Exception
        {
            public readonly String code;

            public GatewayError(String code, String message) : base(message)
            {
                this.code = code;
            }
        }
    }
}
