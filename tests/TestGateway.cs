/*
 * Starts one StubGateway on a free loopback port when the class is first used, and logs tests in
 * against it with the same fixed key and secret.
 */
using System.Net;
using System.Net.Sockets;
using com.prisavik.bop.client.impl;
using com.prisavik.bop.request.impl;
using com.prisavik.bop.response.entity;
using Gateway;

namespace com.prisavik.bop.tests
{
    /// <summary>
    /// The stand-in gateway, started once in-process on a free 127.0.0.1 port for all the tests.
    /// </summary>
    public static class TestGateway
    {
        public const string APP_KEY = "test-app";
        public const string APP_SECRET = "test-secret";
        /// <summary>
        /// Runs start() during static initialization, so gateway.url is set before any login call.
        /// </summary>
        public static readonly StubGateway gateway = start();

        public static LoginResponse login()
        {
            return new PostLogin(gateway.url).login(new LoginRequest { client_id = APP_KEY, client_secret = APP_SECRET });
        }

        private static StubGateway start()
        {
            // Port 0 asks the OS for a free port, which is read and then released so StubGateway
            // can bind it.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            var started = new StubGateway(port, APP_KEY, APP_SECRET);
            started.start();
            return started;
        }
    }
}
