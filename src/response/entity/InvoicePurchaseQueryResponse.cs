/*
 * Base reply plus the remaining total quantity, current invoice code and current invoice number as
 * strings, and a list of InvoicePurchase items. ToString renders all of it as JSON.
 */
using System;
using System.Xml.Serialization;
using com.prisavik.bop.request.Impl.invoice.common;
using System.Collections.Generic;
using Newtonsoft.Json;
using com.prisavik.bop.request;

namespace com.prisavik.bop.response.entity
{
    public class InvoicePurchaseQueryResponse : BopBaseResponse
    {
        public String invoiceSurplusTotalQuantity { get; set; }
        public String currentInvoiceCode { get; set; }
        public String currentInvoiceNo { get; set; }
        /// <summary>
        /// XmlSerializer reads this as an outer invoicePurchaseList element whose item children are
        /// also named invoicePurchaseList.
        /// </summary>
        [XmlArrayItem("invoicePurchaseList")]
        public List<InvoicePurchase> invoicePurchaseList { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
