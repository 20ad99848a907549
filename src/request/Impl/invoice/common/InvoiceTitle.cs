using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.request.Impl.invoice.common
{
    /// <summary>
    /// One customer title of a title query's list.
    /// </summary>
    public class InvoiceTitle
    {
        public String customerName { get; set; }
        public String customerCode { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
