/*
 * Generic outcome holder that pairs a model of type T with a success flag, an optional ResultMsg
 * and a request id string. ResultBuilder creates it, and ToString serializes it with Json.NET.
 */
using System;
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity
{
    [Serializable]
    public class Result<T>
    {
        public T model{ get; set; }
        public bool isSuccess{ get; set; }
        public ResultMsg resultMsg{ get; set; }
        public String requestRd{ get; set; }
        /// <summary>
        /// Leaves resultMsg null; ResultBuilder.buildSuccess uses this form.
        /// </summary>
        public Result(T model, bool isSuccess, String requestRd)
        {
            this.model = model;
            this.isSuccess = isSuccess;
            this.requestRd = requestRd;
        }
        public Result(T model, bool isSuccess, ResultMsg resultMsg, String requestRd)
        {
            this.model = model;
            this.isSuccess = isSuccess;
            this.resultMsg = resultMsg;
            this.requestRd = requestRd;
        }
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
