/*
 * Checks that ResultBuilder's two build calls override the builder's success flag. buildSuccess
 * keeps the model and requestId but drops the message, and buildError keeps the message and
 * requestId but drops the model.
 */
using com.prisavik.bop.response.entity;
using Xunit;

namespace com.prisavik.bop.tests
{
    public class ResultBuilderTest
    {
        [Fact]
        public void buildSuccessForcesSuccessAndDropsTheMessage_buildErrorDropsTheModel()
        {
            var builder = ResultBuilder<string>.newResult().setModel("model").setIsSuccess(false)
                .setResultMsg(new ResultMsg("E1", "failed")).setRequestId("r1");

            Result<string> success = builder.buildSuccess();
            Assert.True(success.isSuccess);
            Assert.Equal("model", success.model);
            Assert.Null(success.resultMsg);
            Assert.Equal("r1", success.requestRd);

            // The same builder is reused, so the E1 message surviving shows that buildSuccess left
            // it in the builder.
            Result<string> error = builder.setIsSuccess(true).buildError();
            Assert.False(error.isSuccess);
            Assert.Null(error.model);
            Assert.Equal("E1", error.resultMsg.errorCode);
            Assert.Equal("r1", error.requestRd);
        }
    }
}
