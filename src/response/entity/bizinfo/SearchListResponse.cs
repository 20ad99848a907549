/*
 * Base reply wrapping a list of SearchResponse items, serialized to JSON by ToString.
 */
using com.prisavik.bop.response.entity;
using System.Xml.Serialization;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.bizinfo
{
    public class SearchListResponse : BopBaseResponse
    {
        /// <summary>
        /// Items are searchResponses elements under an outer searchResponses element.
        /// </summary>
        [XmlArrayItem("searchResponses")]
        public List<SearchResponse> searchResponses { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
