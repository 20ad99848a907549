using System;
using com.prisavik.bop.request;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity
{
	/// <summary>
	/// Field names keep the platform's snake_case wire names, so renaming them breaks binding.
	/// </summary>
	public class LoginResponse : BopBaseResponse
	{
        /// <summary>
        /// 获取到的访问token
        /// </summary>
        public String access_token { get; set; }
        /// <summary>
        /// access token的超时时间
        /// </summary>
        public long expires_in { get; set; }
        /// <summary>
        /// 刷新access_token的 token
        /// </summary>
        public String refresh_token { get; set; }
        /// <summary>
        /// 许可的动作
        /// </summary>
        public String scope { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public String token_type { get; set; }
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
