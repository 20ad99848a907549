/*
 * Wraps a list of InvoiceMainInfo under the base reply, and ToString gives JSON.
 */
using System.Xml.Serialization;
using com.prisavik.bop.request.Impl.invoice.common;
using System.Collections.Generic;
using Newtonsoft.Json;
using com.prisavik.bop.request;

namespace com.prisavik.bop.response.entity
{
    public class InvoiceQueryResponse : BopBaseResponse
    {
        /// <summary>
        /// Each item is an invoiceList element inside one outer invoiceList element.
        /// </summary>
        [XmlArrayItem("invoiceList")]
        public List<InvoiceMainInfo> invoiceList { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

    }
}
