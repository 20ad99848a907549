using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.bizinfo
{
    /// <summary>
    /// One searched goods name with its recommendations, an item of SearchListResponse.
    /// </summary>
    public class SearchResponse : BopBaseResponse
    {
        public String goodsName { get; set; }
        [XmlArrayItem("recommendations")]
        public List<Recommendation> recommendations { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
