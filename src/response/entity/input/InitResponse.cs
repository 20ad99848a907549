/*
 * Empty BaseResponse subclass; only success, code and message come back.
 */
namespace com.prisavik.bop.response.entity.input
{
    public class InitResponse : BaseResponse
    {
    }
}
