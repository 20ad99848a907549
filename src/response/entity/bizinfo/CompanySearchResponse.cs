/*
 * Base reply carrying the query name and tax id, plus a list of CompanySearchResult entries.
 * ToString gives the JSON form.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.bizinfo
{
    public class CompanySearchResponse : BopBaseResponse
    {
        public String queryName { get; set; }
        public String queryTaxId { get; set; }
        /// <summary>
        /// Items arrive as result elements inside an outer result element.
        /// </summary>
        [XmlArrayItem("result")]
        public List<CompanySearchResult> result  { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
