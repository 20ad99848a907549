/*
 * One company match, with contact, bank, location and tax id strings, an int frequency and a
 * string score. It also inherits BopBaseResponse, so its JSON includes those members as well.
 */
using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.bizinfo
{
    public class CompanySearchResult:BopBaseResponse
    {
        public String addressAndPhone{ get; set; }
        public String bankAndAccount{ get; set; }
        public String bank{ get; set; }
        public String bankAccount{get;set;}
        public String city{ get; set; }
        public String county{ get; set; }
        public String fixedPhone{ get; set; }
        /// <summary>
        /// The only int member here; it stays 0 when the value is absent.
        /// </summary>
        public int frequency{ get; set; }
        public String location{ get; set; }
        public String mobilePhone{ get; set; }
        public String name{ get; set; }
        public String province{ get; set; }
        public String score{ get; set; }
        public String taxId{ get; set; }
        public String companyIndex { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
