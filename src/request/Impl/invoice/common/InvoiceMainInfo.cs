using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.request.Impl.invoice.common
{
    /// <summary>
    /// One invoice of an invoice query's list.
    /// </summary>
    public class InvoiceMainInfo
    {
        public String invoiceCode { get; set; }
        public String invoiceNo { get; set; }
        public String invoiceDate { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
