/*
 * Base reply plus a single data string. ToString serializes the whole object to JSON, inherited
 * members included.
 */
using com.prisavik.bop.request.Impl.invoice.common;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity
{
    public class FormatfileQueryResponse: BopBaseResponse
    {
        public string data { get; set; }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
