/*
 * Extends BaseResponse with an invoice type string and a ResponseDataNode holding one invoice's
 * header and line data. ToString serializes both along with the inherited fields.
 */
using System;
using Newtonsoft.Json;
using com.prisavik.bop.response.entity.input.node;
using System.Xml.Serialization;

namespace com.prisavik.bop.response.entity.input
{
    public class CollectResponse:BaseResponse
    {
        public String invoiceType { get; set; }
        public ResponseDataNode data { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
