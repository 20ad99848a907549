using System;
using System.Collections.Generic;
using com.prisavik.bop.utils;

namespace com.prisavik.bop.request.impl
{
    /// <summary>
    /// Asks for an access token with the app's client credentials.
    /// </summary>
    public class LoginRequest : IBopRequest
    {
        public string apiName
        {
            get { return "prisavik.oauth.token"; }
        }

        public String client_id { get; set; }
        public String client_secret { get; set; }

        /// <summary>
        /// The log-in parameters, sent in the query string.
        /// </summary>
        public IDictionary<String, String> getTextParams()
        {
            return new Dictionary<String, String>
            {
                { "method", apiName },
                { "version", "3.0" },
                { "grant_type", "client_credentials" },
                { "client_id", client_id },
                { "client_secret", client_secret },
                { "timestamp", DateTimeUtil.currentTimeMillis(default(DateTime)).ToString() }
            };
        }
    }
}
