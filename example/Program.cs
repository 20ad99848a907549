/*
 * Logs in with the app key and secret given on the command line, refreshes the token, then sends
 * one invoice-open request through each call style. Those styles are a synchronous call with JSON
 * replies and one with XML replies, an asynchronous call with a time-out, and a send followed by
 * polling for the result. Every call after the refresh uses the refreshed access token, and each
 * result is printed to the console.
 */
using System;
using System.Threading;
using com.prisavik.bop.client.impl;
using com.prisavik.bop.request;
using com.prisavik.bop.request.impl;
using com.prisavik.bop.response.entity;
using com.prisavik.bop.utils;
using Newtonsoft.Json;

namespace com.prisavik.bop.example
{
    /// <summary>
    /// Runs each job of the library once against a gateway:
    /// dotnet run --project example -- &lt;gatewayUrl&gt; &lt;appKey&gt; &lt;appSecret&gt;
    /// </summary>
    public class Program
    {
        public static void Main(String[] args)
        {
            // Fewer than three arguments throw IndexOutOfRangeException here, before any call is
            // made.
            String url = args[0], appKey = args[1], appSecret = args[2];

            var login = new PostLogin(url);
            LoginResponse token = login.login(new LoginRequest { client_id = appKey, client_secret = appSecret });
            Console.WriteLine("login: " + token);
            // The refresh uses the refresh_token from the login reply, and its reply replaces
            // token, so every access_token used below comes from the refresh.
            token = login.refreshToken(appKey, appSecret, token.refresh_token);
            Console.WriteLine("refreshToken: " + token);

            var request = new OpenRequest { invoiceCode = "044031900111", invoiceNo = "00012345", invoiceDate = "20261213" };
            var client = new BopRestClient(url, appKey, appSecret);
            var xmlClient = new BopRestClient(url, appKey, appSecret, Constants.FORMAT_XML);
            Console.WriteLine("execute, json: " + client.execute<InvoiceOpenResponse>(request, token.access_token));
            Console.WriteLine("execute, xml: " + xmlClient.execute<InvoiceOpenResponse>(request, token.access_token));
            Console.WriteLine("executeAsyn: " + client.executeAsyn<InvoiceOpenResponse>(request, token.access_token, 3000));

            String requestId = client.sendRequest(request, token.access_token);
            Console.WriteLine("sendRequest: " + requestId);
            InvoiceOpenResponse result;
            // A null answer from getResponse means the job is still running, so the loop asks
            // again every 100 ms until a reply arrives.
            while ((result = client.getResponse<InvoiceOpenResponse>(requestId, token.access_token, request.apiName)) == null)
            {
                Console.WriteLine("getResponse: still running");
                Thread.Sleep(100);
            }
            Console.WriteLine("getResponse: " + result);
        }
    }

    /// <summary>
    /// The example's own request; the stand-in gateway echoes it back as the reply.
    /// </summary>
    class OpenRequest : IBopRequest
    {
        /// <summary>
        /// JsonIgnore keeps apiName out of the Newtonsoft JSON text, so a serialized body carries
        /// only the three invoice fields.
        /// </summary>
        [JsonIgnore]
        public string apiName { get { return "prisavik.invoice.open"; } }
        public String invoiceCode { get; set; }
        public String invoiceNo { get; set; }
        public String invoiceDate { get; set; }
    }
}
