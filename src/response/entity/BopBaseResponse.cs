using System;

namespace com.prisavik.bop.response.entity
{
    /// <summary>
    /// Base of the gateway's replies: the method answered and the request's id, which the parsers
    /// copy in from the reply's envelope.
    /// </summary>
    public class BopBaseResponse
    {
        public String method { get; set; }
        public String requestId { get; set; }
    }
}
