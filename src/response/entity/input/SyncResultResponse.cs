/*
 * Success, code and message as strings, like BaseResponse but declared separately rather than
 * inherited.
 */
using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.input
{
    public class SyncResultResponse
    {
        public String success { get; set; }
        public String code { get; set; }
        public String message { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
