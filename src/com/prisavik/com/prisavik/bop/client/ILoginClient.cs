using com.prisavik.bop.response.entity;
using com.prisavik.bop.response.parser;
using com.prisavik.bop.utils;
using log4net;
using System;

namespace com.prisavik.com.prisavik.bop.client
{
    /// <summary>
    /// Token contract: login gives the first access token, and refreshToken uses the refresh value
    /// to get a new one after the old one lapses, so no fresh login is needed.
    /// </summary>
    public interface ILoginClient
    {
        /// <summary>
        /// 根据appId 和 appsecret 获取 accesstoken
        /// </summary>
        /// <param name="loginRequest">登录请求</param>
        LoginResponse login(global::com.prisavik.bop.request.impl.LoginRequest loginRequest);

        /// <summary>
        /// AccessToken失效后，可通过刷新令牌获取新的AccessToken
        /// </summary>
        /// <param name="clientId"></param>
        /// <param name="clientSecret"></param>
        /// <param name="refreshValue"></param>
        LoginResponse refreshToken(String clientId, String clientSecret, string refreshValue);

 
    }
}
