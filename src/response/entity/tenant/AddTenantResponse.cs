/*
 * Base reply returning tenant, organization, login account and password values.
 */
using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity.tenant
{
    /// <summary>
    /// These four are public fields, not properties, and Json.NET still serializes them.
    /// </summary>
    public class AddTenantResponse: BopBaseResponse
    {
        //租户账号
        public String tenantFlag;
        //组织机构账号
        public String organizationFlag;
        //登录账号
        public String loginAccount;
        //登录账号密码
        public String pwd;
        /// <summary>
        /// to String
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
