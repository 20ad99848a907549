/*
 * Checks PostLogin's token calls against TestGateway: login with the app's credentials, and
 * refreshToken with a refresh_token from an earlier login, each with a failing case. A refused
 * call surfaces as a BopException whose Message reads "code:message", so the tests match the error
 * code with Contains.
 */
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

        [Fact]
        public void refreshTokenReturnsANewAccessToken_anUnknownRefreshTokenRaises()
        {
            LoginResponse first = TestGateway.login();
            LoginResponse refreshed = client.refreshToken(TestGateway.APP_KEY, TestGateway.APP_SECRET, first.refresh_token);
            Assert.False(string.IsNullOrEmpty(refreshed.access_token));
            // A refresh must hand out a new access token, not repeat the one the login gave.
            Assert.NotEqual(first.access_token, refreshed.access_token);

            var e = Assert.Throws<BopException>(() => client.refreshToken(TestGateway.APP_KEY, TestGateway.APP_SECRET, "unknown"));
            Assert.Contains("isv.invalid-refresh-token", e.Message);
        }
    }
}
