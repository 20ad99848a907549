/*
 * Holds a success flag and an ErrorResponse. isSuccess returns the flag, and ToString renders both
 * properties as JSON through Json.NET.
 */
using Newtonsoft.Json;
namespace com.prisavik.bop.response.entity
{
    public class CommonResponse
    {
        public bool success { get; set; }
        public ErrorResponse errorResponse { get; set; }

        public bool isSuccess()
        {
            return success;
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

}
