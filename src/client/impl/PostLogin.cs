/*
 * Logs in and refreshes tokens against one endpoint by putting every parameter in the query string
 * of a POST. Each response is logged, checked by BopUtils.tryParseException, then parsed from JSON
 * into a LoginResponse.
 */
using System;
using com.prisavik.bop.response.parser.impl;
using com.prisavik.bop.response.entity;
using log4net;
using com.prisavik.bop.utils;
using com.prisavik.bop.request.impl;
using com.prisavik.com.prisavik.bop.client;

namespace com.prisavik.bop.client.impl
{
    public class PostLogin : ILoginClient
    {

        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        string url;
        public PostLogin(string url)
        {
            this.url = url;
        }

        public LoginResponse login(LoginRequest loginRequest)
        {
            try
            {
                // The UTF-8 encoded request parameters follow a literal "?", so url is expected to
                // carry no query of its own.
                string requertUrl = url + "?" + WebUtils.buildQuery(loginRequest.getTextParams(), "UTF-8");
                log.Info("请求url：" + url);
                string respStr = WebUtils.doPostWithoutContentType(requertUrl, ".");
                log.Info("返回信息：" + respStr);
                // This check runs before parsing, so an error payload is handled before any
                // LoginResponse is built.
                BopUtils.tryParseException(respStr);
                return new JsonResposeParser<LoginResponse>().parse(respStr, loginRequest.apiName);
            }
            catch (System.IO.IOException e)
            {
                // Only IOException is wrapped here; other exceptions reach the caller unchanged.
                throw new BopException(e.Message, e);
            }
        }


        public LoginResponse refreshToken(string clientId, string clientSecret, string refreshValue)
        {

            try
            {
                  // Values are concatenated exactly as passed, without encoding, and the fixed
                  // method name matches the one passed to the parser below.
                  string requertUrl = url + "?version=3.0&grant_type=refresh_token&refresh_token=" + refreshValue + "&client_id=" + clientId + "&client_secret=" + clientSecret + "&method=prisavik.oauth.token&timestamp=" +  DateTimeUtil.currentTimeMillis(default(DateTime));
                  log.Info("刷新url：" + url);
                  string respStr = WebUtils.doPost(requertUrl, ".");
                  log.Info("返回信息：" + respStr);
                  BopUtils.tryParseException(respStr);
                return new JsonResposeParser<LoginResponse>().parse(respStr, "prisavik.oauth.token");
            }
            catch (Exception e)
            {
                // Unlike login, any exception here, including parse failures, is wrapped in
                // BopException.
                throw new BopException(e.Message, e);
            }

        }



    }
}
