/*
 * Base reply holding a list of InvoiceTitle items, rendered as JSON by ToString.
 */
using System.Xml.Serialization;
using com.prisavik.bop.request.Impl.invoice.common;
using System.Collections.Generic;
using Newtonsoft.Json;
using com.prisavik.bop.request;

namespace com.prisavik.bop.response.entity
{
    public class InvoiceTitleQueryResponse : BopBaseResponse
    {
        /// <summary>
        /// XmlSerializer expects the invoiceTitleList items inside an outer invoiceTitleList
        /// element.
        /// </summary>
        [XmlArrayItem("invoiceTitleList")]
        public List<InvoiceTitle> invoiceTitleList { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
