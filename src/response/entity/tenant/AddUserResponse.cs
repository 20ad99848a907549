/*
 * Base reply with one userFlag string; ToString gives the object's JSON form.
 */
using System;
using Newtonsoft.Json;
using com.prisavik.bop.request;

namespace com.prisavik.bop.response.entity.tenant
{
    public class AddUserResponse : BopBaseResponse
    {
        public String userFlag { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
