/*
 * Summary row for one invoice in SyncResponse lists: codes, type, billing date, seller, totals,
 * state and deductible details.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.input.node
{
    public class ResponseInvoiceNode
    {
        /// <summary>
        /// An int row number, 0 when absent.
        /// </summary>
        public int no { get; set; }
        public String invoiceCode { get; set; }
        public String invoiceNumber { get; set; }
        public String invoiceType { get; set; }
        public String billingDate { get; set; }
        public String salesTaxNo { get; set; }
        public String salesTaxName { get; set; }
        /// <summary>
        /// The totals are decimals, unlike the string dates, states and flags around them, so they
        /// serialize as JSON numbers.
        /// </summary>
        public Decimal totalAmount { get; set; }
        public Decimal totalTax { get; set; }
        public String state { get; set; }
        public String deductible { get; set; }
        public String deductibleDate { get; set; }
        public String purchaserTaxNo { get; set; }
        public String deductiblePeriod { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
