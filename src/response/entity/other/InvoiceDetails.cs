/*
 * One invoice goods line with its number and nature, goods and extended codes, name, tax item,
 * specification, unit, quantity and price. It also has totals, tax rate, a discount line number
 * and several marks, with a JSON ToString.
 */
using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.other
{
    public class InvoiceDetails
    {
        /// <summary>
        /// Every member is a string, so quantities, prices and rates keep the exact text received.
        /// Nothing here checks that the totals agree.
        /// </summary>
        public String goodsLineNo { get; set; }
        public String goodsLineNature { get; set; }
        public String goodsCode { get; set; }
        public String goodsExtendCode { get; set; }
        public String goodsName { get; set; }
        public String goodsTaxItem { get; set; }
        public String goodsSpecification { get; set; }
        public String goodsUnit { get; set; }
        public String goodsQuantity { get; set; }
        public String goodsPrice { get; set; }
        public String goodsTotalPrice { get; set; }
        public String goodsTotalTax { get; set; }
        public String goodsTaxRate { get; set; }
        public String goodsDiscountLineNo { get; set; }
        public String priceTaxMark { get; set; }
        public String vatSpecialManagement { get; set; }
        public String freeTaxMark { get; set; }
        public String preferentialMark { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
