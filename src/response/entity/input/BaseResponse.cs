/*
 * Common base for the input replies, holding success, code and message strings.
 */
using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.input
{
    public class BaseResponse
    {
        /// <summary>
        /// A string rather than a bool.
        /// </summary>
        public String success { get; set; }
        public String code { get; set; }
        public String message { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
