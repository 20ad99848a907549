/*
 * Empty BopBaseResponse subclass used as its own reply type. It declares no members.
 */
using System.Xml.Serialization;
using com.prisavik.bop.request.Impl.invoice.common;
using Newtonsoft.Json;
using com.prisavik.bop.request;

namespace com.prisavik.bop.response.entity
{
    public class InvoiceGoodsCodeAddResponse : BopBaseResponse
    {
    }
}
