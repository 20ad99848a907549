/*
 * Reply giving an invoice's code, number and invalidation date on top of the base reply. All three
 * are plain strings, so no date parsing happens here.
 */
using System;
using System.Xml.Serialization;
using com.prisavik.bop.request.Impl.invoice.common;
using Newtonsoft.Json;
using com.prisavik.bop.request;

namespace com.prisavik.bop.response.entity
{
    public class InvoiceInvalidResponse : BopBaseResponse
    {

        public String invoiceCode { get; set; }
        public String invoiceNo { get; set; }
        public String invoiceInvalidDate { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
