using System;
using com.prisavik.bop.client;
using com.prisavik.bop.response.entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace com.prisavik.bop.response.parser.impl
{
    /// <summary>
    /// Turns a JSON reply into T: the envelope's response becomes T, and its method and requestId
    /// are copied into T where T is a BopBaseResponse.
    /// </summary>
    class JsonResposeParser<T> : IBopResponseParser<T> where T : class
    {
        /// <summary>
        /// A method other than api raises BopException; an absent or null response gives null.
        /// </summary>
        public T parse(string rsp, string api)
        {
            try
            {
                JObject root = JObject.Parse(rsp);
                String method = (String)root["method"];
                if (!api.Equals(method))
                {
                    throw new BopException("the respose not in format");
                }
                JToken body = root["response"];
                if (body == null || body.Type == JTokenType.Null)
                {
                    return null;
                }
                T result = body.ToObject<T>();
                if (result is BopBaseResponse baseResponse)
                {
                    baseResponse.method = method;
                    baseResponse.requestId = (String)root["requestId"];
                }
                return result;
            }
            catch (JsonException e)
            {
                throw new BopException(e.Message, e);
            }
        }
    }
}
