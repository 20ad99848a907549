using com.prisavik.bop.request;
using System;

namespace com.prisavik.bop.client
{
    /// <summary>
    /// Calls that block until a result is in hand, whether from a sync call or through polling.
    /// </summary>
    public interface IBopClient
    {
        /// <summary>
        /// 请求云服务
        /// </summary>
        /// <param name="request">请求服务定义</param>
        /// <param name="session">接入授权码</param>
        /// <returns>服务响应结果</returns>
        T execute<T>(IBopRequest request, String session) where T : class;

        /// <summary>
        /// 请求异步服务，并轮询等待结果返回
        /// </summary>
        /// <param name="request">请求服务定义</param>
        /// <param name="session">接入授权码</param>
        /// <param name="outTime">接口超时设置</param>
        /// <returns>服务响应结果</returns>
        T executeAsyn<T>(IBopRequest request, String session, int outTime) where T : class;
    }

    /// <summary>
    /// Split form of the async flow, so the caller can decide when to poll.
    /// </summary>
    public interface IAsyncBopClient
    {
        /// <summary>
        /// 发送异步请求
        /// </summary>
        /// <param name="request">请求报文</param>
        /// <param name="session">token</param>
        String sendRequest(IBopRequest request, String session);
        /// <summary>
        /// 获取服务响应结果
        /// </summary>
        /// <param name="requestId">异步请求id</param>
        /// <param name="session">token</param>
        /// <param name="requestApiName">异步api</param>
        T getResponse<T>(String requestId, String session, String requestApiName) where T : class;
    }
}
