/*
 * Reply item holding code, parentName, desc and prob, all as strings, so prob is not parsed as a
 * number here. It inherits BopBaseResponse and renders itself as JSON.
 */
using System;
using System.Xml.Serialization;
using com.prisavik.bop.request.Impl.invoice.common;
using Newtonsoft.Json;
using com.prisavik.bop.request;


namespace com.prisavik.bop.response.entity.bizinfo
{
    public class Recommendation : BopBaseResponse
    {
        public String code { get; set; }
        public String parentName { get; set; }
        public String desc { get; set; }
        public String prob { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

    }

}
