/*
 * Short invoice read result: code, number, date, check code, total price and a download address,
 * all strings, on top of the base reply. ToString serializes it to JSON.
 */
using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.other
{
    public class InvoiceOcrReadResponse: BopBaseResponse
    {
        public String invoiceCode { get; set; }
        public String invoiceNo { get; set; }
        public String invoiceDate { get; set; }
        public String invoiceCheckCode { get; set; }
        public String invoiceTotalPrice { get; set; }
        public String downloadUrl { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
