/*
 * One blacklist entry: taxpayer and taxpayer code, address, organization code, legal case type,
 * illegal, legal person and certificates, all strings. It has no base class and serializes to JSON
 * under the same lower-case names.
 */
using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.other
{
    public class NationalBlackListResponse
    {
        public String taxpayer { get; set; }
        public String taxpayercode { get; set; }
        public String address { get; set; }
        public String organizationcode { get; set; }
        public String legalcasetype { get; set; }
        public String illegal { get; set; }
        public String legalperson { get; set; }
        public String certificates { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
