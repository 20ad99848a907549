using com.prisavik.bop.client;
using com.prisavik.bop.client.impl;
using com.prisavik.bop.request.impl;
using com.prisavik.bop.response.entity;
using Xunit;

namespace com.prisavik.bop.tests
{
    public class PostLoginTest
    {
        private readonly PostLogin client = new PostLogin(TestGateway.gateway.url);

        [Fact]
        public void loginReturnsAnAccessToken_aWrongSecretRaises()
        {
            LoginResponse token = client.login(new LoginRequest { client_id = TestGateway.APP_KEY, client_secret = TestGateway.APP_SECRET });
            Assert.False(string.IsNullOrEmpty(token.access_token));
            Assert.Equal("prisavik.oauth.token", token.method);

            var e = Assert.Throws<BopException>(() => client.login(new LoginRequest { client_id = TestGateway.APP_KEY, client_secret = "wrong" }));
            Assert.Contains("isv.invalid-client-secret", e.Message);
        }
    }
}
