/*
 * Tests the PDD SDK's request signing, its parameter dictionary and its client. Md5Upper
 * recomputes the expected signature independently of the SDK. The client tests let a LocalServer
 * answer with fixed JSON, then inspect both the body that was posted and the response the client
 * parsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;
using Xunit;

namespace Tests
{
    public class PDDSDKTests
    {
        /// <summary>
        /// Each digest byte becomes two uppercase hex digits, giving a 32-character string.
        /// </summary>
        private static string Md5Upper(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("X2")));
            }
        }

        [Fact]
        public void GoodsInformationRequestIsSignedOverItsSortedParameters()
        {
            GoodsInformationGetRequest request = new GoodsInformationGetRequest { GoodsId = "123456" };
            IDictionary<string, string> parms = request.GetParameters("key1", "secret1", "token1");

            Assert.Equal("pdd.goods.information.get", parms["type"]);
            Assert.Equal("123456", parms["goods_id"]);
            Assert.Equal("key1", parms["client_id"]);
            Assert.Equal("token1", parms["access_token"]);
            // Every parameter except sign, ordered by key with ordinal comparison, is written as
            // key then value, and the pieces are concatenated; the secret is added on both sides
            // before hashing. For example, {b:"2", a:"1"} gives "a1b2", which is hashed as
            // "seiyky9o0l3rfhpyc9".
            string plain = string.Concat(parms.Where(p => p.Key != "sign").OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + p.Value));
            Assert.Equal(Md5Upper("secret1" + plain + "secret1"), parms["sign"]);
        }

        [Fact]
        public void DictionarySkipsEmptyValuesAndFormatsTypedOnes()
        {
            PDDDictionary dict = new PDDDictionary();
            dict.Add("a", "");
            dict.Add("b", (string)null);
            dict.Add("c", (object)null);
            dict.Add("d", (object)true);
            dict.Add("e", (object)new DateTime(2020, 1, 2, 3, 4, 5));
            dict.Add("f", (object)12L);

            // The empty string, the null string and the null object are all dropped. The remaining
            // keys keep the order they were added in: true becomes "true", the DateTime becomes
            // "yyyy-MM-dd HH:mm:ss" and the long becomes "12".
            Assert.Equal(new[] { "d", "e", "f" }, dict.Keys.ToArray());
            Assert.Equal("true", dict["d"]);
            Assert.Equal("2020-01-02 03:04:05", dict["e"]);
            // BuildQuery leaves out the key with an empty value, so only "f=12" remains.
            Assert.Equal("f=12", PDDClient.BuildQuery(new Dictionary<string, string> { { "f", "12" }, { "g", "" } }));
        }

        [Fact]
        public void ClientPostsSignedParametersAndJoinsTheErrorSubMessage()
        {
            // Every request gets the same error_response, whatever was posted.
            using (LocalServer server = new LocalServer((req, body) =>
                "{\"error_response\":{\"error_code\":\"10019\",\"error_msg\":\"access_token已过期\",\"sub_msg\":\"请重新授权\"}}"))
            {
                PDDClient client = new PDDClient(server.Url, "key1", "secret1", "token1");
                GoodsInformationGetResponse response = client.Execute(new GoodsInformationGetRequest { GoodsId = "99" });

                Assert.Contains("goods_id=99", server.Bodies.Single());
                Assert.Contains("sign=", server.Bodies.Single());
                // error_msg and sub_msg are joined with a comma, while Body keeps the raw reply
                // with the error code.
                Assert.Equal("access_token已过期,请重新授权", response.errorResponse.error_msg);
                Assert.Contains("10019", response.Body);
            }
        }

        [Fact]
        public void ClientGivesAnEmptyResponseWhenTheServerAnswersNothing()
        {
            using (LocalServer server = new LocalServer((req, body) => ""))
            {
                GoodsInformationGetResponse response = new PDDClient(server.Url, "k", "s", "t").Execute(new GoodsInformationGetRequest { GoodsId = "1" });
                // An empty reply gives a response with no errorResponse and an empty Body rather
                // than an exception.
                Assert.Null(response.errorResponse);
                Assert.Equal("", response.Body);
            }
        }
    }
}
