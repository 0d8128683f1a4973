/*
 * Sends the category request through the PDD client to a LocalServer that returns a single
 * category. The test checks that the posted body carries the method type and the parent id, and
 * that goods_cats_list is read into SortList.
 */
using System;
using System.Linq;
using PDDSDK;
using PDDZHULISDK.Request;
using PDDZHULISDK.Response;
using Xunit;

namespace Tests
{
    public class PDDZhuliTests
    {
        [Fact]
        public void CategoryRequestSendsItsParentAndItsReplyReadsAsSortList()
        {
            using (LocalServer server = new LocalServer((req, body) =>
                "{\"goods_cats_get_response\":{\"goods_cats_list\":[{\"cat_id\":15,\"cat_name\":\"女装\",\"level\":1}]}}"))
            {
                pddGoodsCatsGetRequest request = new pddGoodsCatsGetRequest { parent_cat_id = "0" };
                pddGoodsCatsGetResponse response = new PDDClient(server.Url, "key1", "secret1", "token1").Execute(request);

                Assert.Contains("type=pdd.goods.cats.get", server.Bodies.Single());
                Assert.Contains("parent_cat_id=0", server.Bodies.Single());
                // The numeric cat_id 15 must arrive as the string id "15".
                Assert.Equal("15", response.Response.SortList[0].id);
                Assert.Equal("女装", response.Response.SortList[0].cat_name);
            }
        }
    }
}
