/*
 * One invoice line: row number, commodity code and name, quantity, unit price, amount,
 * specification, unit, tax rate and tax.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.input.node
{
    public class ResponseInvoiceInfoNode
    {
        /// <summary>
        /// All values are strings, numeric ones included, so no rounding or format change happens
        /// on read.
        /// </summary>
        public String rowNo { get; set; }
        public String commodityCode { get; set; }
        public String commodityName { get; set; }
        public String quantity { get; set; }
        public String unitPrice { get; set; }
        public String amount { get; set; }
        public String specificationModel { get; set; }
        public String unit { get; set; }
        public String taxRate { get; set; }
        public String tax { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
