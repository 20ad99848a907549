/*
 * Empty BopBaseResponse subclass; this reply carries no extra fields.
 */
namespace com.prisavik.bop.response.entity
{
    public class InvoicePrintResponse: BopBaseResponse
    {
    }
}
