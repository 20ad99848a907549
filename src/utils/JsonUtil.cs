using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.utils
{
    /// <summary>
    /// JSON text of request objects, as posted to the gateway.
    /// </summary>
    public class JsonUtil
    {
        public static String beanToString(object bean)
        {
            return JsonConvert.SerializeObject(bean);
        }
    }
}
