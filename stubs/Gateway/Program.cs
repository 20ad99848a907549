// A stand-in for the invoicing platform's gateway, which can't be had here: see StubGateway.cs.
using System;
using System.Threading;

namespace Gateway
{
    /// <summary>
    /// Start: dotnet run --project stubs/Gateway -- &lt;port&gt; &lt;appKey&gt; &lt;appSecret&gt;
    /// </summary>
    public class Program
    {
        public static void Main(String[] args)
        {
            using (var gateway = new StubGateway(int.Parse(args[0]), args[1], args[2]))
            {
                gateway.start();
                Console.WriteLine("Stand-in gateway serving " + gateway.url);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
