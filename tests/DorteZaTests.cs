/*
 * Tests for the DorteZa API clients against a LocalServer that answers each request from a lambda
 * and records the request's URL and body in order (Urls, Bodies). An HTTP status can also be set
 * on the server. The tests rebuild the expected signatures with HmacHex from the timestamp the
 * client actually sent, then compare them with what went out. They cover shop and merchant signing
 * on the v2 client, header signing on the v1 client, form posts to the default handler, and how
 * replies (errors, empty bodies, large numbers, fractions, nested response objects) reach the
 * response types.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using DorteZa;
using DorteZa.Request.shopeeRenrafen;
using DorteZa.Response;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;
using Xunit;

namespace Tests
{
    public class DorteZaTests
    {
        /// <summary>
        /// Returns the HMAC-SHA256 of the text under the key, both UTF-8 encoded, as lowercase hex:
        /// 32 bytes become 64 characters.
        /// </summary>
        private static string HmacHex(string text, string key)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key)))
            {
                return string.Concat(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        private static NameValueCollection Query(string url)
        {
            // Parameters that are absent come back as null, which the asserts on shop_id and
            // access_token rely on.
            return HttpUtility.ParseQueryString(new Uri(url).Query);
        }

        [Fact]
        public void V2ClientSignsShopAndMerchantCallsAndParsesTheReply()
        {
            string reply = "{\"error\":\"\",\"message\":\"\",\"request_id\":\"r1\",\"response\":{\"item\":[{\"item_id\":5,\"item_status\":\"NORMAL\",\"update_time\":1}],\"total_count\":1,\"has_next_page\":false,\"next_offset\":0}}";
            // The reply is the same for every request, so the asserts are about what the client
            // sent and how it parsed the reply.
            using (LocalServer server = new LocalServer((req, body) => reply))
            {
                // server.Url ends with '/', so the trailing slash is removed to get a single slash
                // before the API path.
                string serverUrl = server.Url.TrimEnd('/');
                // The last argument 1 makes the id go out as shop_id. The merchant client below
                // passes 2 and sends merchant_id instead.
                ShopeeV2Client shop = new ShopeeV2Client(serverUrl, "1001", "partnerkey", "2002", "tok", 1);
                V21_Get_item_listResponse res = shop.Execute(new V21_Get_item_listRequest { offset = 0, page_size = 20, item_status = "NORMAL" });

                NameValueCollection q = Query(server.Urls[0]);
                Assert.Equal("/api/v2/product/get_item_list", new Uri(server.Urls[0]).AbsolutePath);
                Assert.Equal("1001", q["partner_id"]);
                Assert.Equal("tok", q["access_token"]);
                Assert.Equal("2002", q["shop_id"]);
                // The signed text is partner id, path, timestamp, access token and shop id, joined
                // with no separators. The timestamp is read back from the query because the client
                // generates it.
                Assert.Equal(HmacHex("1001/api/v2/product/get_item_list" + q["timestamp"] + "tok2002", "partnerkey"), q["sign"]);
                // The request parameters go in a JSON body, not in the query.
                JObject sent = JObject.Parse(server.Bodies[0]);
                Assert.Equal(0, (int)sent["offset"]);
                Assert.Equal(20, (int)sent["page_size"]);
                Assert.Equal("NORMAL", (string)sent["item_status"]);

                Assert.Equal(5L, res.Response.Item[0].Item_id);
                // Body keeps the raw reply text; ApiUrl is the full address including its query.
                Assert.Equal(reply, res.Body);
                Assert.StartsWith(serverUrl + "/api/v2/product/get_item_list", res.ApiUrl);

                ShopeeV2Client merchant = new ShopeeV2Client(serverUrl, "1001", "partnerkey", "3003", "mtok", 2);
                merchant.Execute(new V2_Get_global_item_limitRequest());
                q = Query(server.Urls[1]);
                Assert.Equal("3003", q["merchant_id"]);
                // A merchant call carries no shop_id at all, and its signature ends with the
                // merchant id instead.
                Assert.Null(q["shop_id"]);
                Assert.Equal(HmacHex("1001/api/v2/global_product/get_global_item_limit" + q["timestamp"] + "mtok3003", "partnerkey"), q["sign"]);
            }
        }

        [Fact]
        public void RefreshTokenIsSignedWithoutTokenOnBothClients()
        {
            string reply = "{\"access_token\":\"a2\",\"refresh_token\":\"r2\",\"expire_in\":14400,\"request_id\":\"x\"}";
            using (LocalServer server = new LocalServer((req, body) => reply))
            {
                string serverUrl = server.Url.TrimEnd('/');
                V2_RefreshAccessTokenRequest request = new V2_RefreshAccessTokenRequest { merchant_id = "9", refresh_token = "r1" };
                // Empty shop id and token are passed, and both the v2 and v1 clients are given the
                // same request object.
                V2_RefreshAccessTokenResponse res = new ShopeeV2Client(serverUrl, "1001", "partnerkey", "", "", 2).Execute(request);
                V2_RefreshAccessTokenResponse res1 = new ShopeeClient(serverUrl, "1001", "partnerkey", "").Execute(request);

                foreach (int i in new[] { 0, 1 })
                {
                    NameValueCollection q = Query(server.Urls[i]);
                    Assert.Equal("/api/v2/auth/access_token/get", new Uri(server.Urls[i]).AbsolutePath);
                    Assert.Null(q["access_token"]);
                    // Token refresh is signed over partner id, path and timestamp only, with no
                    // token or id appended.
                    Assert.Equal(HmacHex("1001/api/v2/auth/access_token/get" + q["timestamp"], "partnerkey"), q["sign"]);
                    JObject sent = JObject.Parse(server.Bodies[i]);
                    Assert.Equal("r1", (string)sent["refresh_token"]);
                    // merchant_id is set as the string "9" but is sent as a JSON number.
                    // partner_id is added to the body by the client.
                    Assert.Equal(9, (int)sent["merchant_id"]);
                    Assert.Equal(1001, (int)sent["partner_id"]);
                }
                Assert.Equal("a2", res.access_token);
                Assert.Equal(14400, res.expire_in);
                Assert.Equal("r2", res1.refresh_token);
            }
        }

        [Fact]
        public void ErrorAndEmptyRepliesReachTheResponse()
        {
            string reply = "{\"error\":\"error_auth\",\"message\":\"Invalid access_token.\",\"request_id\":\"x\"}";
            using (LocalServer server = new LocalServer((req, body) => reply))
            {
                ShopeeV2Client client = new ShopeeV2Client(server.Url.TrimEnd('/'), "1001", "k", "2", "t", 2);
                V2_Get_global_item_limitResponse limit = client.Execute(new V2_Get_global_item_limitRequest());
                // A 200 reply carrying an error still has Error and Message filled in, and
                // Response stays null.
                Assert.Equal("error_auth", limit.Error);
                Assert.Equal("Invalid access_token.", limit.Message);
                Assert.Null(limit.Response);
                // An error status marks the message as a failed request, the form 012 looks for.
                server.Status = 403;
                limit = client.Execute(new V2_Get_global_item_limitRequest());
                Assert.Equal("error_auth", limit.Error);
                Assert.Contains("请求失败,Invalid access_token", limit.Message);
                // This reply type maps "msg" itself; the platform's "message" lands on the base member 014 reads.
                V2_Support_size_chartResponse size = client.Execute(new V2_Support_size_chartRequest { category_id = 1 });
                Assert.Contains("Invalid access_token", size.message);

                server.Status = 200;
                // The server lambda captures the variable reply, so clearing it makes later
                // requests get an empty body.
                reply = "";
                V2_Get_global_item_limitResponse empty = client.Execute(new V2_Get_global_item_limitRequest());
                // An empty reply is turned into code "100" with the message 请求失败, on the v2 client
                // and on the v1 client alike.
                Assert.Equal("100", empty.code);
                Assert.Equal("请求失败", empty.Message);
                GetAttributesResponse v1 = new ShopeeClient(server.Url.TrimEnd('/'), "1001", "k", "2").Execute(new GetAttributesRequest { category_id = "7" });
                Assert.Equal("100", v1.code);
                Assert.Null(v1.attributes);
            }
        }

        [Fact]
        public void V1CallIsSignedInItsHeaderAndLogisticsEnabledReadsAsText()
        {
            string auth = null;
            // The handler records the Authorization header because v1 calls carry their signature
            // there.
            using (LocalServer server = new LocalServer((req, body) => { auth = req.Headers["Authorization"]; return "{\"logistics\":[{\"logistic_id\":18,\"logistic_name\":\"SLS\",\"enabled\":true},{\"logistic_id\":19,\"logistic_name\":\"X\",\"enabled\":false}]}"; }))
            {
                string serverUrl = server.Url.TrimEnd('/');
                GetLogisticsResponse res = new ShopeeClient(serverUrl, "1001", "partnerkey", "2002").Execute(new GetLogisticsRequest());

                string url = serverUrl + "/api/v1/logistics/channel/get";
                // The v1 address has no query string. Partner and shop ids go in the body instead.
                Assert.Equal(url, server.Urls[0]);
                // The v1 signature is HMAC over the full URL, a '|' and the exact body sent.
                Assert.Equal(HmacHex(url + "|" + server.Bodies[0], "partnerkey"), auth);
                JObject sent = JObject.Parse(server.Bodies[0]);
                Assert.Equal(1001, (int)sent["partner_id"]);
                Assert.Equal(2002, (int)sent["shopid"]);
                // Parameter holds the body exactly as it was sent.
                Assert.Equal(server.Bodies[0], res.Parameter);
                // JSON true is read into a text field as "True", so only logistic 18 passes the
                // filter.
                Assert.Equal(new[] { 18L }, res.logistics.FindAll(a => a.enabled == "True").Select(a => a.logistic_id).ToArray());
            }
        }

        [Fact]
        public void DiscountRepliesWithAResponseObjectAreRead()
        {
            string reply = "{\"error\":\"\",\"message\":\"\",\"request_id\":\"r1\",\"response\":{\"discount_id\":77}}";
            using (LocalServer server = new LocalServer((req, body) => reply))
            {
                ShopeeV2Client client = new ShopeeV2Client(server.Url.TrimEnd('/'), "1001", "k", "2", "t", 1);
                V2_Add_discountResponse added = client.Execute(new V2_Add_discountRequest { discount_name = "d", start_time = 1, end_time = 2 });
                V2_Delete_discountResponse deleted = client.Execute(new V2_Delete_discountRequest { discount_id = 77 });

                // Response holds the reply's response object as JSON text, which is parsed back
                // here.
                Assert.Equal(77, (int)JObject.Parse(added.Response)["discount_id"]);
                Assert.Equal("r1", deleted.Request_id);
                Assert.Equal(77, (int)JObject.Parse(deleted.Response)["discount_id"]);
            }
        }

        [Fact]
        public void ItemBaseInfoKeepsTheFractionOfItsPrice()
        {
            string reply = "{\"error\":\"\",\"response\":{\"item_list\":[{\"item_id\":5,\"price_info\":[{\"currency\":\"MYR\",\"original_price\":19.9,\"current_price\":12.5}]}]}}";
            using (LocalServer server = new LocalServer((req, body) => reply))
            {
                ShopeeV2Client client = new ShopeeV2Client(server.Url.TrimEnd('/'), "1001", "k", "2", "t", 1);
                V21_Get_item_base_infoResponse res = client.Execute(new V21_Get_item_base_infoRequest { item_id_list = 5 });

                // The prices are read as fractions, not rounded to whole numbers.
                Assert.Equal(12.5, res.Response.Item_list[0].Price_info[0].Current_price);
                Assert.Equal(19.9, res.Response.Item_list[0].Price_info[0].Original_price);
            }
        }

        [Fact]
        public void MillisecondServerTimesAndLargeModelIdsAreRead()
        {
            string time = "{\"server_time\":1700000000123}";
            // 1700000000123 is a millisecond time and does not fit in an int. Each of the three
            // reply types must read it as a long.
            Assert.Equal(1700000000123L, ((GetGoodsActivityType99Response)JsonClassDic.JsonStringToEntity(time, typeof(GetGoodsActivityType99Response))).server_time);
            Assert.Equal(1700000000123L, ((GetGoodsActivityTypeHTResponse)JsonClassDic.JsonStringToEntity(time, typeof(GetGoodsActivityTypeHTResponse))).server_time);
            Assert.Equal(1700000000123L, ((GetGoodsActivity99RankingResponse)JsonClassDic.JsonStringToEntity(time, typeof(GetGoodsActivity99RankingResponse))).server_time);

            string reply = "{\"error\":\"\",\"response\":{\"global_model\":[{\"global_model_id\":3000000001}]}}";
            using (LocalServer server = new LocalServer((req, body) => reply))
            {
                ShopeeV2Client client = new ShopeeV2Client(server.Url.TrimEnd('/'), "1001", "k", "3", "t", 2);
                // 3000000001 is above Int32.MaxValue (2147483647), so the model id must be read as
                // a long.
                Assert.Equal(3000000001L, client.Execute(new V2_Get_global_model_listRequest { global_item_id = 5 }).Response.Global_model[0].Global_model_id);
                client.Execute(new V21_Delete_modelRequest { item_id = 5, model_id = 3000000002L });
                // The second recorded body is the delete call. Its model id must go out as the
                // same 64-bit value.
                Assert.Equal(3000000002L, (long)JObject.Parse(server.Bodies[1])["model_id"]);
            }
        }

        [Fact]
        public void RenrafenClientPostsEachRequestToItsOwnPath()
        {
            using (LocalServer server = new LocalServer((req, body) => "{}"))
            {
                ShopeeRenrafenClient client = new ShopeeRenrafenClient(server.Url.TrimEnd('/'), "secret");
                client.Execute(new GetProductUrlRequest { productId = "1" });
                client.Execute(new PushProductUrlRequest { productId = "1" });

                // Each request is posted to server.Url plus its own name, so the second one goes
                // to PushProductUrl.
                Assert.Equal(server.Url + "PushProductUrl", server.Urls[1]);
            }
        }

        [Fact]
        public void PushProductUrlEncodesTheUrlOnceOnEveryCall()
        {
            PushProductUrlRequest request = new PushProductUrlRequest { url = "http://a/b?c=1" };
            string first = request.GetParameters()["data"];

            // Building the parameters again gives the same data, so the url is not encoded a
            // second time.
            Assert.Equal(first, request.GetParameters()["data"]);
            // After RijndaelCrypt decryption, the url is percent-encoded exactly once, in
            // lowercase hex.
            Assert.Equal("http%3a%2f%2fa%2fb%3fc%3d1", (string)JObject.Parse(RijndaelCrypt.DecryptTo(first))["url"]);
            // The encoding is done on a copy, and the request's own url property stays unchanged.
            Assert.Equal("http://a/b?c=1", request.url);
        }

        [Fact]
        public void LocalServerUrlGoesToTheDefaultHandler()
        {
            using (LocalServer server = new LocalServer((req, body) => "{\"attributes\":[{\"attribute_id\":3,\"attribute_name\":\"Brand\",\"is_mandatory\":\"True\"}]}"))
            {
                // The route is chosen by the substring "localhost" in the server URL.
                string serverUrl = server.Url + "localhost";
                GetAttributesResponse res = new ShopeeClient(serverUrl, "1001", "secret", "2002").Execute(new GetAttributesRequest { category_id = "7" });

                // Every call to this server goes to one handler address. The API path travels in
                // the form field apiName instead.
                Assert.Equal(serverUrl + "/Handlers/DefaultShopeeClientHandler.ashx", server.Urls[0]);
                // The body is form-encoded. params holds the API parameters as JSON.
                NameValueCollection form = HttpUtility.ParseQueryString(server.Bodies[0]);
                Assert.Equal("/api/v1/item/attributes/get", form["apiName"]);
                Assert.Equal("2002", form["shop_id"]);
                Assert.Equal("7", (string)JObject.Parse(form["params"])["category_id"]);
                // sign is the last form field, and it covers everything before it in the order it
                // was sent.
                string signed = server.Bodies[0].Substring(0, server.Bodies[0].IndexOf("&sign="));
                Assert.Equal(HmacHex(signed, "secret"), form["sign"]);
                // Parameter holds the signed form text, without the sign field.
                Assert.Equal(signed, res.Parameter);
                Assert.Equal(3, res.attributes[0].attribute_id);
            }
        }
    }
}
