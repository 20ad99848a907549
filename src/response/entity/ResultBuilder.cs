/*
 * Fluent builder for Result<T>. newResult starts with nothing set, each set method stores one
 * value and returns the same builder for chaining, and a build method creates the Result.
 */
using Newtonsoft.Json;

namespace com.prisavik.bop.response.entity
{
    public class ResultBuilder<T>
    {
        private T model;
        private bool isSuccess;
        private ResultMsg resultMsg;
        private string requestId;
        public static ResultBuilder<T> newResult()
        {
            return new ResultBuilder<T>();
        }
        /// <summary>
        /// Uses the stored values as they are; without setIsSuccess the flag stays false.
        /// </summary>
        public Result<T> build()
        {
            return new Result<T>(model, isSuccess, resultMsg, requestId);
        }
        /// <summary>
        /// Forces model to default(T) and the flag to false whatever was set, keeping resultMsg and
        /// requestId.
        /// </summary>
        public Result<T> buildError()
        {
            return new Result<T>(default(T), false, resultMsg, requestId);
        }
        /// <summary>
        /// Forces the flag to true and leaves resultMsg null, even if one was set.
        /// </summary>
        public Result<T> buildSuccess()
        {
            return new Result<T>(model, true, requestId);
        }

        public ResultBuilder<T> setModel(T model)
        {
            this.model = model;
            return this;
        }
        public ResultBuilder<T> setIsSuccess(bool isSuccess)
        {
            this.isSuccess = isSuccess;
            return this;
        }

        public ResultBuilder<T> setResultMsg(ResultMsg resultMsg)
        {
            this.resultMsg = resultMsg;
            return this;
        }

        public ResultBuilder<T> setRequestId(string requestId)
        {
            this.requestId = requestId;
            return this;
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
