/*
 * Base reply listing InvoiceTitleUpload entries, which ToString serializes to JSON.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity
{
    public class InvoiceTitleUploadResponse : BopBaseResponse
    {
        /// <summary>
        /// Items are invoiceTitleUploadList elements wrapped in one outer element of the same name.
        /// </summary>
        [XmlArrayItem("invoiceTitleUploadList")]
        public List<InvoiceTitleUpload> invoiceTitleUploadList { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
