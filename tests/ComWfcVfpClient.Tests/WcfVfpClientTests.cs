/*
 * Checks WcfVfpClient against one WcfVfpWs host, shared by every test of the class through the
 * StandInHost fixture. The host listens on an HTTP and a net.tcp address and is closed when the
 * class is done. Tests build clients with Client, whose IsCompleted handler appends each answer's
 * response string and error message to completed. Asserts can therefore read answers in call
 * order. xunit makes a new WcfVfpClientTests instance for each test, so completed starts empty
 * every time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Xunit;
using StandIn = WcfVfpWs.Program;

namespace ComWfcVfpClient.Tests {
    public class StandInHost : IDisposable {
        public const string Http = "http://localhost:18731/WcfVfpWs";
        public const string Tcp = "net.tcp://localhost:18732/WcfVfpWs";
        /// <summary>
        /// Both endpoints are opened when xunit constructs the fixture, before the first test of
        /// the class runs.
        /// </summary>
        readonly ServiceHost host = StandIn.Open(Http, Tcp);

        public void Dispose() {
            host.Close();
        }
    }

    public class WcfVfpClientTests : IClassFixture<StandInHost> {
        readonly List<string[]> completed = new List<string[]>();

        WcfVfpClient Client(string uri) {
            var client = new WcfVfpClient {EndPointUri = uri};
            client.IsCompleted += (source, respStr, isComplete, errMess) =>
                completed.Add(new[] {respStr, errMess});
            return client;
        }

        internal static string[] OrderIds(DataTable table) {
            return table.Rows.Cast<DataRow>().Select(row => row["Orderid"].ToString()).ToArray();
        }

        /// <summary>
        /// ToString of each Orderid gives the same text whether ReadXml took the column types from
        /// an inline schema or inferred them as strings.
        /// </summary>
        static string[] OrderIds(string xml) {
            var ds = new DataSet();
            ds.ReadXml(new StringReader(xml));
            return OrderIds(ds.Tables[0]);
        }

        [Fact]
        public void StoreResultComAnswersTheOrdersInRangeAsXml() {
            Client(StandInHost.Http).StoreResultCom(this, "ReturnResult", "181099", "181101");

            // The range is inclusive at both ends: 181099 to 181101 yields three orders.
            Assert.Equal(new[] {"181099", "181100", "181101"}, OrderIds(completed.Single()[0]));
            Assert.Equal("", completed.Single()[1]);
        }

        [Fact]
        public void StoreResultComAnswersOverNetTcp() {
            // An empty paramFrom sets no lower bound, so everything up to 181099 comes back:
            // 181098 and 181099.
            Client(StandInHost.Tcp).StoreResultCom(this, "ReturnResult", "", "181099");

            Assert.Equal(new[] {"181098", "181099"}, OrderIds(completed.Single()[0]));
        }

        [Theory]
        [InlineData("ftp://localhost:18731/WcfVfpWs")]
        [InlineData(null)]
        public void AUriOfAnotherSchemeOrNoneEndsInProxyNotStarted(string uri) {
            // Both a null uri and a uri of another scheme are expected to fail in the client
            // without reaching the host.
            var client = Client(uri);
            client.StoreResultCom(this, "ReturnResult", "", "");
            client.StoreHitCom(this, "ReturnResult", "", "");
            client.StoreFileCom(this, "ReturnResult", "", "", "");

            // These must match exactly. Result and hit expect two spaces between Proxy and not,
            // while file expects one. The same text is expected as both the response string and
            // the error message.
            var errors = new[] {"Proxy  not started", "Proxy  not started", "Proxy not started"};
            Assert.Equal(errors, completed.Select(c => c[0]));
            Assert.Equal(errors, completed.Select(c => c[1]));
        }

        [Fact]
        public void StoreHitComAnswersEachCallOnOneClient() {
            var client = Client(StandInHost.Http);
            client.StoreHitCom(this, "ReturnResult", "181100", "");
            client.StoreHitCom(this, "ReturnResult", "181102", "181102");

            // Counts come back as text. From 181100 with no upper bound gives 181100 to 181103,
            // which is 4. The range 181102 to 181102 gives 1.
            Assert.Equal(new[] {"4", "1"}, completed.Select(c => c[0]));
            Assert.Equal("", client.ErrorMessage);

            client.StoreHitCom(this, "Unknown", "", "");
            // The expected error is the name StoreHitCom, a colon, and then the fault text that
            // StoreDataSet throws for an unknown method.
            Assert.Equal("StoreHitCom:Unknown request: Unknown", completed[2][1]);
        }

        [Fact]
        public void StoreFileComWritesTheAnswerToThePath() {
            var client = Client(StandInHost.Tcp);
            var path = Path.GetTempFileName();
            client.StoreFileCom(this, "ReturnResult", "181103", "", path);
            // The first call writes one order (181103) and the second writes two (from 181102).
            // Expecting only the second answer's ids means each call replaces the file's content
            // rather than appending to it.
            client.StoreFileCom(this, "ReturnResult", "181102", "", path);

            Assert.Equal(new[] {path, path}, completed.Select(c => c[0]));
            Assert.Equal(new[] {"181102", "181103"}, OrderIds(File.ReadAllText(path)));
            File.Delete(path);

            client.StoreFileCom(this, "Unknown", "", "", path);
            // For StoreFileCom the expected prefix is MyHitClient rather than the method's own
            // name.
            Assert.Equal("MyHitClient:Unknown request: Unknown", completed[2][1]);
        }

        [Fact]
        public void AGoodRequestAfterAnUnknownOneReportsNoError() {
            var client = Client(StandInHost.Http);
            client.StoreResultCom(this, "Unknown", "", "");
            client.StoreResultCom(this, "ReturnResult", "181103", "");

            // The second call's empty error message shows that the first call's error does not
            // carry over to a later good request on the same client.
            Assert.Equal("StoreResultCom:Unknown request: Unknown", completed[0][1]);
            Assert.Equal("", completed[1][1]);
        }
    }
}
