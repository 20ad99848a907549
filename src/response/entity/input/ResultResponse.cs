/*
 * BaseResponse plus tax number, invoice code and number, task number, result code, deductible date
 * and deductible period. All are kept as strings, with no parsing or validation.
 */
using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.input
{
    public class ResultResponse:BaseResponse
    {
        public String taxNo { get; set; }
        public String invoiceCode { get; set; }
        public String invoiceNumber { get; set; }
        public String taskNo { get; set; }
        public String resultCode { get; set; }
        public String deductibleDate { get; set; }
        public String deductiblePeriod { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
