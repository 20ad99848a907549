/*
 * Adds one string data member to the base reply, and ToString writes the object as JSON.
 */
using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity
{
    public class FormatfileBuildResponse : BopBaseResponse
    {
        public String data { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
