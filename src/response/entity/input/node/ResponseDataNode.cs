/*
 * Flat record for one invoice, covering division, codes, billing date, buyer and seller names, tax
 * numbers, banks and contacts, and totals. It also holds remarks, machine and check codes, state,
 * carrier and drawee parties, vehicle and tax-authority fields, and a list of line items. It has
 * no base class, and ToString serializes it to JSON.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.input.node
{
    public class ResponseDataNode
    {
        public String administrativeDivisionNo { get; set; }
        public String administrativeDivisionName { get; set; }
        public String invoiceCode { get; set; }
        public String invoiceNumber { get; set; }
        public String billingDate { get; set; }
        public String purchaserName { get; set; }
        public String purchaserTaxNo { get; set; }
        public String purchaserBank { get; set; }
        public String purchaserAddressPhone { get; set; }
        public String salesName { get; set; }
        public String salesTaxNo { get; set; }
        public String salesAddressPhone { get; set; }
        public String salesBank { get; set; }
        /// <summary>
        /// totalAmount and totalTax are decimals, so they serialize as numbers and default to 0
        /// when absent. amountTax, tax, amount and the other money fields stay strings.
        /// </summary>
        public Decimal totalAmount { get; set; }
        public Decimal totalTax { get; set; }
        /// <summary>
        /// The Cn fields are separate strings; nothing here derives them from the decimal totals.
        /// </summary>
        public String totalTaxCn { get; set; }
        public String amountTax { get; set; }
        public String amountTaxCn { get; set; }
        public String remarks { get; set; }
        public String machineCode { get; set; }
        public String checkCode { get; set; }
        public String state { get; set; }
        public String carrierName { get; set; }
        public String carrierTaxNo { get; set; }
        public String draweeName { get; set; }
        public String draweeTaxNo { get; set; }
        public String cargoInformation { get; set; }
        public String transportRoute { get; set; }
        public String taxRate { get; set; }
        public String idCardNo { get; set; }
        public String vehicleType { get; set; }
        public String brandModel { get; set; }
        public String originPlace { get; set; }
        public String certificateNo { get; set; }
        public String amount { get; set; }
        public String inspectionListNo { get; set; }
        public String engineNo { get; set; }
        public String vehicleNo { get; set; }
        public String importCertificateNo { get; set; }
        public String salesBankNo { get; set; }
        public String salesPhone { get; set; }
        public String salesAddress { get; set; }
        public String tax { get; set; }
        public String taxAuthorityNo { get; set; }
        public String paymentVoucherNo { get; set; }
        public String tonnage { get; set; }
        public String passengersLimited { get; set; }
        public String taxAuthorityName { get; set; }
        public String receivingClerk { get; set; }
        /// <summary>
        /// Line items sit as invoiceList elements inside an outer invoiceList element, and each is
        /// read as a ResponseInvoiceInfoNode.
        /// </summary>
        [XmlArrayItem("invoiceList")]
        public List<ResponseInvoiceInfoNode> invoiceList { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
