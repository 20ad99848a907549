/*
 * Runs BopRestClient's four call styles against TestGateway with a logged-in token: execute with
 * JSON and with XML replies, executeAsyn with a time-out, and sendRequest followed by getResponse.
 * Each test also checks a failure, which reaches the caller as a BopException whose Message
 * contains the gateway's error code. xUnit builds a new instance for each test, so each test logs
 * in again and gets its own client and request.
 */
using System.Collections.Generic;
using System.Linq;
using com.prisavik.bop.client;
using com.prisavik.bop.client.impl;
using com.prisavik.bop.request.Impl.invoice.common;
using com.prisavik.bop.response.entity;
using Xunit;

namespace com.prisavik.bop.tests
{
    public class BopRestClientTest
    {
        private readonly string token = TestGateway.login().access_token;
        private readonly BopRestClient client = new BopRestClient(TestGateway.gateway.url, TestGateway.APP_KEY, TestGateway.APP_SECRET);
        private readonly TestRequest request = new TestRequest { invoiceCode = "044031900111", invoiceNo = "00012345" };

        [Fact]
        public void executeReturnsTheReplyWithItsEnvelope_aWrongSecretIsRefused()
        {
            InvoiceOpenResponse response = client.execute<InvoiceOpenResponse>(request, token);
            Assert.Equal("044031900111", response.invoiceCode);
            Assert.Equal("00012345", response.invoiceNo);
            Assert.Equal(request.apiName, response.method);
            // method and requestId belong to the reply's envelope, not its response body, so these
            // asserts check that they were copied onto the result.
            Assert.False(string.IsNullOrEmpty(response.requestId));

            // The key and token are valid here, but the sign is computed with the secret, so a
            // wrong secret must fail with isv.invalid-sign.
            var wrongSecret = new BopRestClient(TestGateway.gateway.url, TestGateway.APP_KEY, "wrong");
            var e = Assert.Throws<BopException>(() => wrongSecret.execute<InvoiceOpenResponse>(request, token));
            Assert.Contains("isv.invalid-sign", e.Message);
        }

        [Fact]
        public void executeWithXmlRepliesKeepsListOrder_anUnknownTokenRaises()
        {
            var xmlClient = new BopRestClient(TestGateway.gateway.url, TestGateway.APP_KEY, TestGateway.APP_SECRET, "xml");
            // Setting the list here changes only this test's request. The three items in a known
            // order let the assertion show that the XML reply's list comes back in that order.
            request.invoiceList = new List<InvoiceMainInfo>
            {
                new InvoiceMainInfo { invoiceNo = "A" }, new InvoiceMainInfo { invoiceNo = "B" }, new InvoiceMainInfo { invoiceNo = "C" }
            };
            InvoiceQueryResponse response = xmlClient.execute<InvoiceQueryResponse>(request, token);
            Assert.Equal(new[] { "A", "B", "C" }, response.invoiceList.Select(i => i.invoiceNo));
            Assert.Equal(request.apiName, response.method);
            Assert.False(string.IsNullOrEmpty(response.requestId));

            var e = Assert.Throws<BopException>(() => xmlClient.execute<InvoiceQueryResponse>(request, "unknown"));
            Assert.Contains("isv.invalid-token", e.Message);
        }

        [Fact]
        public void executeAsynPollsPastTheFirstAnswer_tooShortATimeOutRaises()
        {
            InvoiceOpenResponse response = client.executeAsyn<InvoiceOpenResponse>(request, token, 3000);
            Assert.Equal("044031900111", response.invoiceCode);
            var xmlClient = new BopRestClient(TestGateway.gateway.url, TestGateway.APP_KEY, TestGateway.APP_SECRET, "xml");
            Assert.Equal("044031900111", xmlClient.executeAsyn<InvoiceOpenResponse>(request, token, 3000).invoiceCode);

            // With 100 as the time-out instead of 3000, the call is expected to give up with a
            // BopException whose message contains "time out!".
            var e = Assert.Throws<BopException>(() => client.executeAsyn<InvoiceOpenResponse>(request, token, 100));
            Assert.Contains("time out!", e.Message);
        }

        [Fact]
        public void sendRequestThenGetResponseAnswersNullWhileTheJobRuns()
        {
            string requestId = client.sendRequest(request, token);
            // The first poll of a new job is expected to answer null. The second is expected to
            // carry the request's invoiceNo and the id that sendRequest returned.
            Assert.Null(client.getResponse<InvoiceOpenResponse>(requestId, token, request.apiName));
            InvoiceOpenResponse response = client.getResponse<InvoiceOpenResponse>(requestId, token, request.apiName);
            Assert.Equal("00012345", response.invoiceNo);
            Assert.Equal(requestId, response.requestId);
        }
    }
}
