/*
 * Full invoice record covering device, organization and serial codes, seller and buyer details,
 * drawer, checker and payee, and original and red-invoice references. It also holds totals,
 * signing and disk parameters, issuing results, status marks, tenant ids, a download address and
 * the goods lines as InvoiceDetails. Every member except the line list is a string.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.other
{
    /// <summary>
    /// Members are public fields rather than properties. Json.NET and XmlSerializer both read and
    /// write public fields, but Type.GetProperties does not list them, which matters to any code
    /// that reflects over properties.
    /// </summary>
    public class InvoiceOcrReadAllResponse: BopBaseResponse
    {
        //税盘类型
        public String deviceType;
        //机构代码
        public String organizationCode;
        //流水号
        public String serialNo;
        //发票专用标志
        public String invoiceSpecialMark;
        //发票种类
        public String invoiceTypeCode;
        //机器代码
        public String invoiceTerminalCode;
        //销货方机构代码
        public String sellerTaxNo;
        //销货方名称
        public String sellerName;
        //销货方地址电话
        public String sellerAddressPhone;
        //销货方开户行及账号
        public String sellerBankAccount;
        //购货方机构代码
        public String buyerTaxNo;
        //购货方名称
        public String buyerName;
        //购货方地址电话
        public String buyerAddressPhone;
        //购货方开户行及账号
        public String buyerBankAccount;
        //开票人
        public String drawer;
        //复核人
        public String checker;
        //收款人
        public String payee;
        //结算方式
        public String invoiceType;
        //清单标志
        public String invoiceListMark;
        //红票对应蓝票号码
        public String redInfoNo;
        //原始发票代码
        public String originalInvoiceCode;
        //原始发票号码
        public String originalInvoiceNo;
        //征收方式
        public String taxationMode;
        //可抵扣金额
        public String deductibleAmount;
        //不含税金额
        public String invoiceTotalPrice;
        //税额
        public String invoiceTotalTax;
        //含税金额
        public String invoiceTotalPriceTax;
        //签名参数
        public String signatureParameter;
        //税盘设备编号
        public String taxDiskNo;
        //金税卡密钥
        public String taxDiskKey;
        //解锁密码
        public String taxDiskPassword;
        //商品编码版本号
        public String goodsCodeVersion;
        //综合税率
        public String consolidatedTaxRate;
        //代开企业税务机关代码
        public String notificationNo;
        //备注
        public String remarks;
        //发票代码
        public String invoiceCode;
        //发票号码
        public String invoiceNo;
        //开票日期
        public String invoiceDate;
        //机器编码
        public String taxControlCode;
        //校验码
        public String invoiceCheckCode;
        //二维码
        public String invoiceQrCode;
        //发票来源
        public String invoiceOriginMark;
        //购货方邮箱
        public String buyerEmail;
        //购货方手机号码
        public String buyerPhone;
        //版式文件
        public String formatFileUrl;
        //作废原因
        public String invoiceInvalidReason;
        //作废人
        public String invoiceInvalidOperator;
        //作废日期
        public String invoiceInvalidDate;
        //发票状态
        public String invoiceStatus;
        //上传标志
        public String invoiceUploadMark;
        //签名标志
        public String invoiceSignMark;
        //验证标志
        public String invoiceCheckMark;
        //机构登录账号代码
        public String organizationId;
        //租户账号代码
        public String tenantId;
        //文件地址
        public String downloadUrl;
        //返回发票行信息json字符串
        [XmlArrayItem("invoiceDetailsList")]
        public List<InvoiceDetails> invoiceDetailsList;

        /// <summary>
        /// Json.NET writes every public field into one JSON object, plus any public members
        /// inherited from BopBaseResponse.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
