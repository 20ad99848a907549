/*
 * Feeds hand-written replies straight to the XML and JSON parsers, with no gateway in between.
 * ENVELOPE is an XML reply with method m and requestId r, and string.Format puts the response part
 * in place of its {0}.
 */
using System.Linq;
using System.Threading.Tasks;
using com.prisavik.bop.client;
using com.prisavik.bop.response.entity;
using com.prisavik.bop.response.parser.impl;
using Xunit;

namespace com.prisavik.bop.tests
{
    public class ResponseParserTest
    {
        private const string ENVELOPE = "<bop_response><method>m</method><requestId>r</requestId><success>true</success>{0}</bop_response>";

        [Fact]
        public void xmlBareListRepliesBecomeTheListInOrder()
        {
            // Two sibling response elements, each holding one invoice, are expected to become
            // invoiceList in document order, with the envelope's requestId on the result.
            string several = string.Format(ENVELOPE, "<response><invoiceNo>A</invoiceNo></response><response><invoiceNo>B</invoiceNo></response>");
            InvoiceQueryResponse response = new XmlResposeParser<InvoiceQueryResponse>().parse(several, "m");
            Assert.Equal(new[] { "A", "B" }, response.invoiceList.Select(i => i.invoiceNo));
            Assert.Equal("r", response.requestId);

            // A lone response element must still give a list, of one item.
            string single = string.Format(ENVELOPE, "<response><invoiceNo>A</invoiceNo></response>");
            response = new XmlResposeParser<InvoiceQueryResponse>().parse(single, "m");
            Assert.Equal("A", Assert.Single(response.invoiceList).invoiceNo);
        }

        [Fact]
        public void aReplyForAnotherMethodRaises()
        {
            string xml = string.Format(ENVELOPE, "<response><invoiceNo>A</invoiceNo></response>");
            // The api argument "other" differs from the envelope's method m, so both parsers must
            // raise BopException. The JSON parser makes this check before it reads the response.
            Assert.Throws<BopException>(() => new XmlResposeParser<InvoiceOpenResponse>().parse(xml, "other"));
            string json = "{\"method\":\"m\",\"requestId\":\"r\",\"success\":true,\"response\":{\"invoiceNo\":\"A\"}}";
            Assert.Throws<BopException>(() => new JsonResposeParser<InvoiceOpenResponse>().parse(json, "other"));
        }

        [Fact]
        public void xmlRepliesParsedAtOnceKeepTheirOwnMethodAndRequestId()
        {
            // 20000 parses run at once, each with its own method and requestId. A result carrying
            // another iteration's requestId would show parsers sharing that state.
            Parallel.For(0, 20000, i =>
            {
                string xml = "<bop_response><method>m" + i + "</method><requestId>r" + i + "</requestId><response><invoiceNo>A</invoiceNo></response></bop_response>";
                Assert.Equal("r" + i, new XmlResposeParser<InvoiceOpenResponse>().parse(xml, "m" + i).requestId);
            });
        }
    }
}
