/*
 * Empty BopBaseResponse subclass that gives this reply its own type, with no members added.
 */
using System.Xml.Serialization;
using com.prisavik.bop.request.Impl.invoice.common;
using Newtonsoft.Json;
using com.prisavik.bop.request;

namespace com.prisavik.bop.response.entity
{
    public class InvoiceTerminalAddResponse : BopBaseResponse
    {
    }
}
