/*
 * Invoice requests expose a tax number, a method code and a request id that can be read and
 * replaced.
 */
namespace com.prisavik.bop.request.Impl.invoice
{
    public interface IInvoiceRequest
    {
        string getTaxNo();
        string getMethodCode();
        string getRequestId();

        void setRequestId(string requestId);



    }
}
