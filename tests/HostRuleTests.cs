/*
 * Runs host-side rules against local resources: the tool database upgrade, which applies versioned
 * SQL blocks to a SQL Server Compact file, and three remote API wrappers pointed at loopback
 * servers. The wrappers read their endpoints from static state, so each test swaps that state (a
 * private static field by reflection, the default web proxy, or a public static URL) and restores
 * or replaces it. The collection attribute keeps these tests from running alongside others that
 * share that state. The Shopee test also replaces the global dependency container so that the
 * client factory finds a single in-memory shop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Autofac;
using DorteZa;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Business.Service.Cache;
using Renrafen.ToolBox.Business.Service.ToolServer.Shopee;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Dao;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Service;
using Renrafen.ToolBox.Service.Cache;
using Renrafen.ToolBox.Service.ToolServer.Taobao;
using Top.Api.Request;
using Top.Api.Response;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The host's own rules under the start: the tool database upgrade script, and the Taobao and
    /// Shopee API wrappers as the tools call them.
    /// </summary>
    [Collection("ToolServer")]
    public class HostRuleTests : IDisposable
    {
        /// <summary>
        /// Each test class instance gets its own database file, and Dispose deletes it.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "hostrule-" + Guid.NewGuid().ToString("N") + ".sdf");

        public void Dispose()
        {
            File.Delete(_file);
        }

        private int TableCount(string conn, string table)
        {
            // INFORMATION_SCHEMA.TABLES lists the file's tables, so a count of 1 or 0 shows
            // whether a block's CREATE TABLE ran or was undone.
            return new Session(DbTypeEnum.SqlServer, conn).ExecuteScalarToInt("select count(*) from INFORMATION_SCHEMA.TABLES where table_name={0}", table);
        }

        [Fact]
        public void ToolDbUpgradeRunsOnlyNewerBlocksSkipsAllowedFailuresAndRollsBackOthers()
        {
            string conn = "Data Source=" + _file + ";Password=x;Max Database Size=2048";
            UpdateDbService service = new UpdateDbService(new UpdateDbDao());
            // Inside block 1.00.10 the alter targets a table that does not exist, so it fails;
            // because it is marked allowFail, the block is expected to go on and create t_after.
            string xml = "<root>"
                + "<version value=\"1.00.01\"><sql>CREATE TABLE [t_old]([id] int)</sql></version>"
                + "<version value=\"1.00.10\"><sql>CREATE TABLE [t_new]([id] int)</sql>"
                + "<sql allowFail=\"true\">alter table [t_none] add [x] int</sql>"
                + "<sql>CREATE TABLE [t_after]([id] int)</sql></version>"
                + "</root>";

            // 1.00.10 is newer than 1.00.02 (parts compare as numbers); 1.00.01 is not.
            Assert.True(service.UpdateToolDb(conn, xml, "1.00.10", "1.00.02"));
            // The skipped 1.00.01 block never created its table.
            Assert.Equal(0, TableCount(conn, "t_old"));
            Assert.Equal(1, TableCount(conn, "t_new"));
            Assert.Equal(1, TableCount(conn, "t_after"));

            // A failure that is not allowed stops the upgrade and undoes its block.
            string bad = "<root><version value=\"1.00.11\"><sql>CREATE TABLE [t_bad]([id] int)</sql>"
                + "<sql>alter table [t_none] add [x] int</sql></version></root>";
            // Going from 1.00.10 to 1.00.11 the block runs, and its second statement fails without
            // allowFail, so the call returns false and the table made earlier in the same block is
            // expected to be gone.
            Assert.False(service.UpdateToolDb(conn, bad, "1.00.11", "1.00.10"));
            Assert.Equal(0, TableCount(conn, "t_bad"));
        }

        [Fact]
        public void ToolDbSchemaRepairLeavesTheDataAloneWhenADataStatementStartsOnANewLine()
        {
            string conn = "Data Source=" + _file + ";Password=x;Max Database Size=2048";
            UpdateDbService service = new UpdateDbService(new UpdateDbDao());
            // The INSERT begins after a line break and indentation, and the repair is expected to
            // recognise it as a data statement anyway.
            string xml = "<root><version value=\"1.00.01\"><sql>CREATE TABLE [t_data]([id] int)</sql>"
                + "<sql>\r\n    INSERT INTO [t_data]([id]) VALUES (1)</sql></version></root>";
            Assert.True(service.UpdateToolDb(conn, xml, "1.00.01", ""));

            service.RepaireToolDbSchema(conn, xml);
            // One row means the repair did not run the INSERT a second time.
            Assert.Equal(1, new Session(DbTypeEnum.SqlServer, conn).ExecuteScalarToInt("select count(*) from [t_data]"));
        }

        [Fact]
        public void ShopServiceRateIsNotSetWhenTheServiceAnswersWithAnEmptyPage()
        {
            // The API base address is a private static field, so reflection points it at the local
            // server and the finally block restores it for the other tests in the collection.
            System.Reflection.FieldInfo domain = typeof(APIRequest).GetField("_DomainAPI",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object oldDomain = domain.GetValue(null);
            Sys_shop shop = new Sys_shop();
            shop.ShopeeShopId = "55501";
            // The server answers every request with an empty body.
            using (LocalServer server = new LocalServer((r, b) => ""))
            {
                domain.SetValue(null, server.Url);
                try
                {
                    // An empty reply is expected to give false rather than throw.
                    Assert.False(APIRequest.GetShopServiceRate(shop));
                }
                finally
                {
                    domain.SetValue(null, oldDomain);
                }
                // The path check runs after the restore, using the URL the server recorded.
                Assert.Contains("/GetShopServiceRate", server.Urls[0]);
            }
        }

        [Fact]
        public void TaobaoItemWrapperSendsSignedRequestThroughTheProxyAndReadsTheReply()
        {
            // DefaultWebProxy applies to the whole process, so the old value is kept and restored
            // in finally.
            IWebProxy oldProxy = WebRequest.DefaultWebProxy;
            // The catcher answers its first request with a canned on-sale reply listing two items.
            using (ProxyCatcher proxy = new ProxyCatcher("{\"items_onsale_get_response\":{\"total_results\":2,\"items\":{\"item\":[{\"title\":\"a\"},{\"title\":\"b\"}]}}}"))
            {
                try
                {
                    // The host's fixed proxy address for the Taobao API reaches this machine through
                    // the proxy setting, as it does in the program (App.config).
                    WebRequest.DefaultWebProxy = new WebProxy(proxy.Url, true);
                    // Key and secret are static settings, and the key is checked in the posted
                    // form below.
                    TaobaoAppInfo.TbAppKey = "12345678";
                    TaobaoAppInfo.TbAppSecret = "secret";

                    ItemsOnsaleGetRequest req = new ItemsOnsaleGetRequest();
                    req.Fields = "num_iid,title";
                    ItemsOnsaleGetResponse rsp = new APITaobaoItemService().GetOnsaleItemList(req, 0);

                    Assert.False(rsp.IsError);
                    Assert.Equal(2, rsp.TotalResults);
                    Assert.Equal("b", rsp.Items[1].Title);
                    // A request sent through a proxy carries the absolute URL in its request line,
                    // so the line starts with POST and the REST address.
                    Assert.StartsWith("POST " + TaobaoAppInfo.TOP_REST_URL, proxy.RequestLine);
                    Assert.Contains("method=taobao.items.onsale.get", proxy.Body);
                    Assert.Contains("app_key=12345678", proxy.Body);
                    Assert.Contains("sign=", proxy.Body);
                }
                finally
                {
                    WebRequest.DefaultWebProxy = oldProxy;
                }
            }
        }

        [Fact]
        public void ShopeeWrapperSendsTheStoredShopsIdAndTokenAndReadsTheReply()
        {
            Sys_shop shop = new Sys_shop();
            shop.Id = 7;
            shop.Sysid = 26;
            shop.Appkey = "55501";
            shop.Access_token_shop = "tok";
            shop.Refresh_token_shop = "refresh";
            shop.R2_expires_in = DateTime.Now.AddDays(30);
            shop.W2_expires_in = DateTime.Now.AddDays(30);
            shop.OrderDeadLine = DateTime.Now.AddDays(30);
            // The new container registers only what the wrapper needs, and it replaces
            // ObjectGetter.Container for the whole process.
            ContainerBuilder builder = new ContainerBuilder();
            builder.RegisterInstance(new OneShopDao(shop)).As<IShopSetDao>();
            builder.RegisterType<Renrafen.ToolBox.Dao.ToolServer.ShopDataDao>().As<Renrafen.ToolBox.IDao.ToolServer.IShopDataDao>();
            ObjectGetter.Container = builder.Build();
            // the client factory keeps the first shop DAO it resolves (another test's may be the real one)
            typeof(Renrafen.ToolBox.Business.IService.ToolServer.Shopee.DefaultShopeeClientExtendFactory).GetField("_shopSetDao",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);

            using (LocalServer server = new LocalServer((r, b) => "{\"shop_name\":\"Test shop\",\"region\":\"MY\"}"))
            {
                // The trailing slash is trimmed, and the path checked below begins with one.
                ShopeeAppInfo.RequestUrl = server.Url.TrimEnd('/');
                V2_Get_shop_infoResponse rsp = new APIShopeeItemService().V2_Get_shop_info(new V2_Get_shop_infoRequest(), 7);

                Assert.Equal("Test shop", rsp.Shop_name);
                Assert.Equal("MY", rsp.Region);
                string url = server.Urls[0];
                Assert.Contains("/api/v2/shop/get_shop_info", url);
                // The shop id sent is the stored shop's Appkey, and the token is its
                // Access_token_shop; all expiry dates set above lie in the future.
                Assert.Contains("shop_id=55501", url);
                Assert.Contains("access_token=tok", url);
            }
        }

        /// <summary>The one shop the Shopee client factory looks up.</summary>
        private class OneShopDao : IShopSetDao
        {
            private readonly Sys_shop _shop;
            public OneShopDao(Sys_shop shop) { _shop = shop; }
            /// <summary>
            /// Only the shop with the matching id is found and any other id gives null; the
            /// remaining members return null or do nothing.
            /// </summary>
            public Sys_shop GetShopById(int shopId) { return shopId == _shop.Id ? _shop : null; }
            public IList<Sys_shop> GetShops() { return new List<Sys_shop> { _shop }; }
            public void DeleteShop(int shopId) { }
            public Sys_shop GetShopBySysIdAndAcountContainsDel(int sysId, string acount) { return null; }
            public Sys_shop GetShopBySysIdAndAcountContainsDel(int sysId, string shopId, string region) { return null; }
            public Sys_shop GetShopBySysIdAndAcount(int sysId, string acount) { return null; }
            public Sys_shop GetShopByName(string shopName, string code) { return null; }
            public void InsertOrUpdateShop(Sys_shop shop, bool isUpdateServer = false) { }
        }

        /// <summary>
        /// A loopback HTTP proxy that answers the first request it is sent (absolute URL in the
        /// request line) with the given JSON.
        /// </summary>
        internal sealed class ProxyCatcher : IDisposable
        {
            /// <summary>
            /// Port 0 lets the operating system choose a free port, which the constructor reads
            /// back from LocalEndpoint.
            /// </summary>
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            public string RequestLine;
            public string Body;
            public string Url { get; private set; }

            public ProxyCatcher(string reply)
            {
                _listener.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port + "/";
                // A background thread serves one connection, so the test is not blocked by the
                // accept and the thread cannot keep the process alive.
                new Thread(() => Serve(reply)) { IsBackground = true }.Start();
            }

            private void Serve(string reply)
            {
                try
                {
                    using (TcpClient client = _listener.AcceptTcpClient())
                    using (NetworkStream stream = client.GetStream())
                    {
                        StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                        // RequestLine and Body are written on the serving thread and read by the
                        // test after the reply has arrived.
                        RequestLine = reader.ReadLine();
                        int length = 0;
                        string header;
                        // Headers end at the first empty line, and only Content-Length is kept;
                        // without that header the body is read as empty.
                        while (!string.IsNullOrEmpty(header = reader.ReadLine()))
                        {
                            if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                            {
                                // 15 is the length of the text "Content-Length:".
                                length = int.Parse(header.Substring(15).Trim());
                            }
                        }
                        char[] body = new char[length];
                        int read = 0;
                        while (read < length)
                        {
                            // The loop reads until the declared length is reached, and a read that
                            // returns nothing ends it early.
                            int n = reader.Read(body, read, length - read);
                            if (n <= 0) break;
                            read += n;
                        }
                        // The body is form-encoded, so plus signs become spaces and escapes are
                        // decoded before the test searches for method=, app_key= and sign=.
                        Body = Uri.UnescapeDataString(new string(body, 0, read).Replace('+', ' '));
                        byte[] data = Encoding.UTF8.GetBytes(reply);
                        // The exact Content-Length and Connection: close let the client read the
                        // whole reply without expecting another exchange.
                        byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: " + data.Length + "\r\nConnection: close\r\n\r\n");
                        stream.Write(head, 0, head.Length);
                        stream.Write(data, 0, data.Length);
                    }
                }
                catch (Exception)
                {
                }
            }

            public void Dispose()
            {
                // Stopping the listener makes a pending accept throw, and Serve swallows that
                // exception.
                _listener.Stop();
            }
        }
    }
}
