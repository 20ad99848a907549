using System.Collections.Generic;
using com.prisavik.bop.request;
using com.prisavik.bop.request.Impl.invoice.common;
using Newtonsoft.Json;

namespace com.prisavik.bop.tests
{
    /// <summary>
    /// A caller's own request: the stand-in gateway echoes its JSON form back as the response.
    /// </summary>
    public class TestRequest : IBopRequest
    {
        [JsonIgnore]
        public string apiName { get { return "prisavik.invoice.open"; } }
        public string invoiceCode { get; set; }
        public string invoiceNo { get; set; }
        public List<InvoiceMainInfo> invoiceList { get; set; }
    }
}
