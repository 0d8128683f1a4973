using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using PDDSDK;
using PDDZHULISDK.Request;
using PDDZHULISDK.Response;
using Xunit;

namespace Tests
{
    public class PDDZhuliTests
    {
        [Fact]
        public void CategoryRequestIsSignedAndItsReplyReadsAsSortList()
        {
            using (LocalServer server = new LocalServer((req, body) =>
                "{\"goods_cats_get_response\":{\"goods_cats_list\":[{\"cat_id\":15,\"cat_name\":\"女装\",\"level\":1}]}}"))
            {
                pddGoodsCatsGetRequest request = new pddGoodsCatsGetRequest { parent_cat_id = "0" };
                pddGoodsCatsGetResponse response = new PDDClient(server.Url, "key1", "secret1", "token1").Execute(request);

                Dictionary<string, string> sent = server.Bodies.Single().Split('&')
                    .Select(p => p.Split('=')).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1]));
                Assert.Equal("pdd.goods.cats.get", sent["type"]);
                Assert.Equal("0", sent["parent_cat_id"]);
                string plain = string.Concat(sent.Where(p => p.Key != "sign").OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + p.Value));
                using (MD5 md5 = MD5.Create())
                {
                    string expected = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes("secret1" + plain + "secret1")).Select(b => b.ToString("X2")));
                    Assert.Equal(expected, sent["sign"]);
                }
                Assert.Equal("15", response.Response.SortList[0].id);
                Assert.Equal("女装", response.Response.SortList[0].cat_name);
            }
        }
    }
}
