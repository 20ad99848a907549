/*
 * Reply for a blank invoice query: the base reply plus the current invoice code and number as
 * strings, with ToString giving the JSON form.
 */
using System;
using System.Xml.Serialization;
using com.prisavik.bop.request.Impl.invoice.common;
using Newtonsoft.Json;
using com.prisavik.bop.request;

namespace com.prisavik.bop.response.entity
{
    public class BlankInvoiceQueryResponse: BopBaseResponse
    {
        public String currentInvoiceCode { get; set; }
        public String currentInvoiceNo { get; set; }
        
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
