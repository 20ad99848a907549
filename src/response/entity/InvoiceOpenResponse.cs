/*
 * Extends the base reply with six strings: invoice code, number and date, tax control code, check
 * code and QR code. ToString serializes them to JSON together with the inherited members.
 */
using System;
using System.Xml.Serialization;
using com.prisavik.bop.request.Impl.invoice.common;
using Newtonsoft.Json;
using com.prisavik.bop.request;

namespace com.prisavik.bop.response.entity
{
    public class InvoiceOpenResponse : BopBaseResponse
    {
        public String invoiceCode{ get; set; }
        public String invoiceNo{ get; set; }
        public String invoiceDate{ get; set; }
        public String taxControlCode { get; set; }
        public String invoiceCheckCode { get; set; }
        public String invoiceQrCode { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
