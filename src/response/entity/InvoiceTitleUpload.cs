/*
 * One uploaded title entry: operation instructions, customer name and customer code as strings,
 * with a JSON ToString. Unlike most replies here, it has no base class.
 */
using System;
using System.Xml.Serialization;
using com.prisavik.bop.request.Impl.invoice.common;
using Newtonsoft.Json;
using com.prisavik.bop.request;

namespace com.prisavik.bop.response.entity
{
    public class InvoiceTitleUpload
    {
        public String operationInstructions{ get; set; }
        public String customerName{ get; set; }
        public String customerCode{ get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
