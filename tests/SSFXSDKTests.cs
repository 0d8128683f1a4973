/*
 * Sends two ItemGetData requests through the SSFX DefaultClient to a LocalServer whose answer
 * depends on the posted Itemkey. Itemkey 123 gets a product; any other key gets an authorisation
 * error with an AuthUrl. The test checks the request path and form fields, and that both reply
 * shapes parse into the same response type.
 */
using System.Linq;
using System.Web;
using SSFXSDK;
using SSFXSDK.Request.SSFXItem;
using SSFXSDK.Response.SSFXItem;
using Xunit;

namespace Tests
{
    public class SSFXSDKTests
    {
        [Fact]
        public void ItemGetDataPostsTheItemKeyAndReadsTheProductOrTheAuthUrl()
        {
            using (LocalServer server = new LocalServer((req, body) =>
                HttpUtility.ParseQueryString(body)["Itemkey"] == "123"
                    ? "{\"Data\":{\"ProductID\":123,\"Subject\":\"T恤\",\"SkuInfos\":[{\"SKUId\":9,\"Price\":\"12.5\",\"Attributes\":[{\"AttributeID\":3216,\"AttributeValue\":\"红\"}]}]}}"
                    : "{\"Code\":\"401\",\"Msg\":\"未授权\",\"AuthUrl\":\"http://auth\"}"))
            {
                DefaultClient client = new DefaultClient(server.Url, "k", "s", "user1", "seq1");
                ItemGetDataResponse ok = client.Execute(new ItemGetDataRequest { AliUser = "ali", Itemkey = 123, ToolCode = "PDD" });
                ItemGetDataResponse auth = client.Execute(new ItemGetDataRequest { AliUser = "ali", Itemkey = 5, ToolCode = "PDD" });

                // Only the first request, the one with Itemkey 123, is inspected here.
                Assert.EndsWith("/ItemGetData", server.Urls[0]);
                var sent = HttpUtility.ParseQueryString(server.Bodies[0]);
                Assert.Equal("user1", sent["user_name"]);
                Assert.Equal("ali", sent["AliUser"]);
                // Only the sign's length is checked; its value is not recomputed.
                Assert.Equal(32, sent["sign"].Length);
                Assert.Equal("T恤", ok.Data.Subject);
                Assert.Equal("红", ok.Data.SkuInfos.Single().Attributes.Single().AttributeValue);
                Assert.Equal("http://auth", auth.AuthUrl);
                Assert.Equal("401", auth.Code);
            }
        }
    }
}
