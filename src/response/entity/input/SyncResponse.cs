/*
 * One batch of ResponseInvoiceNode rows with a task number, invoice quantity, period year and
 * month, operation and date ranges, and a followTask flag. It has no base class.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using com.prisavik.bop.response.entity.input.node;
using System.Xml.Serialization;

namespace com.prisavik.bop.response.entity.input
{
    public class SyncResponse
    {
        /// <summary>
        /// The invoiceList items nest inside an outer invoiceList element.
        /// </summary>
        [XmlArrayItem("invoiceList")]
        public List<ResponseInvoiceNode> invoiceList { get; set; }
        public String taskNo  { get; set; }
        /// <summary>
        /// The ints and the bool default to 0 and false when the reply omits them.
        /// </summary>
        public int invoiceQuantity { get; set; }
        public int periodYear { get; set; }
        public int periodMonth { get; set; }
        public String operationDateBegin{ get; set; }
        public String operationDateEnd{ get; set; }
        public String dateFrameBegin{ get; set; }
        public String dateFrameEnd{ get; set; }
        public bool followTask{ get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
