using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.request.Impl.invoice.common
{
    /// <summary>
    /// One purchased batch of blank invoices, from its start to its end number.
    /// </summary>
    public class InvoicePurchase
    {
        public String invoiceTypeCode { get; set; }
        public String invoiceCode { get; set; }
        public String invoiceStartNo { get; set; }
        public String invoiceEndNo { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
