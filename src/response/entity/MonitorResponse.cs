/*
 * Status values for taxpayer number and invoice type, along with closing and submission dates and
 * amount limits. It also holds negative-invoice rules, offline counters, the current clock,
 * working state and a function-limit flag. It inherits BopBaseResponse, and ToString emits every
 * member as JSON.
 */
using System;
using System.Xml.Serialization;
using com.prisavik.bop.request.Impl.invoice.common;
using Newtonsoft.Json;
using com.prisavik.bop.request;

namespace com.prisavik.bop.response.entity
{
    /// <summary>
    /// Every member is a string, limits and dates included. Amounts and times therefore pass
    /// through unparsed, and any comparison or arithmetic must parse them first.
    /// </summary>
    public class MonitorResponse : BopBaseResponse
    {
        //纳税人识别号
        public String taxNo{ get; set; }
        //发票种类代码
        public String invoiceTypeCode{ get; set; }
        //开票截至时间
        public String invoiceClosingTime{ get; set; }
        //转报启始日期
        public String startDateSubmit{ get; set; }
        //转报截止日期
        public String endDateSubmit{ get; set; }
        //单张开票最高限额
        public String singleInvoiceMoneyLimit{ get; set; }
        //累计开票最高限额
        public String cumulativeInvoiceMoneyLimit{ get; set; }
        //负数最高开票金额
        public String negativeInvoiceMoneyLimit{ get; set; }
        //负数可开标志
        public String negativeInvoiceFlag{ get; set; }
        //负数开票限定天数
        public String negativeInvoiceLimitDays{ get; set; }
        //最近报税日期
        public String latestTaxDate{ get; set; }
        //当前时间
        public String currentClock{ get; set; }
        //工作状态
        public String working{ get; set; }
        //明天上传截止时间
        public String uploadDeadline{ get; set; }
        //功能限制标志
        public String limitedFunctionFlag{ get; set; }
        //离线开票时长
        public String offlineInvoiceLength{ get; set; }
        //离线开票张数
        public String offlineInvoiceCount{ get; set; }
        //离线累计开票金额
        public String offlineCumulativeMoney{ get; set; }
        //离线负数累计开票金额
        public String negativeOfflineCumulativeMoney{ get; set; }
        //负数可开延长信息
        public String negativeExtendedInfo{ get; set; }

        /// <summary>
        /// Members print under their C# names, not the descriptions in the comments.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
