/*
 * Exercises the goods tool's data layer against a fresh database file for each test. The
 * constructor points the static CommonData at a new temporary folder, builds an Autofac container
 * from the DAO and service registers, and creates the tool schema before any test body runs. Each
 * test resolves services from that container, seeds rows through NewItem or the services' insert
 * methods, and reads them back to check searching and paging, saving an item with its children,
 * deletion, trimming of the upload log and the local-picture query. Dispose releases the container
 * and deletes the folder, so no test sees another's rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Autofac;
using Renrafen.DataUtil;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IService;
using Shopee.ZhuliItem.Register;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The goods tool's data layer on a fresh tool database, resolved through its own registers.
    /// CommonData is static: test classes that set it share this collection so they never run at once.
    /// </summary>
    [Collection("CommonData")]
    public class ShopeeZhuliItemDataTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder and its own
        /// database file under it.
        /// </summary>
        private readonly string _dir;
        private readonly IContainer _container;

        public ShopeeZhuliItemDataTests()
        {
            // The GUID in "N" format is 32 hex digits with no dashes, which keeps folder names
            // distinct across tests and runs.
            _dir = Path.Combine(Path.GetTempPath(), "xpsp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            // Both statics are set before CreateToolDb, so the schema is created in this test's
            // file; the upload-log test later opens a raw Session on the same
            // CommonData.ConnString and finds the tables there.
            CommonData.ToolCode = "XPSPGGMK";
            CommonData.ConnString = "Data Source=" + Path.Combine(_dir, "nsdata.sdf");
            ContainerBuilder builder = new ContainerBuilder();
            new DaoRegister().AddRegister(builder);
            new ServiceRegister().AddRegister(builder);
            _container = builder.Build();
            // Every test depends on this step having created the tool's tables in the new file.
            _container.Resolve<IToolService>().CreateToolDb();
        }

        public void Dispose()
        {
            _container.Dispose();
            // The container is disposed before the folder is removed, and any deletion error is
            // swallowed so a leftover folder cannot fail a test that passed.
            try { Directory.Delete(_dir, true); } catch { }
        }

        private T Get<T>() { return _container.Resolve<T>(); }

        /// <summary>
        /// Inserts through IOrderListService.Insert and returns what Insert returns; the tests read
        /// Id from that result, so it is expected to carry the assigned key. merchant_id is left at
        /// its default when no value is passed.
        /// </summary>
        private Sp_pddItem NewItem(int shopId, int state, string name, string merchantId = null)
        {
            Sp_pddItem item = new Sp_pddItem();
            item.ShopId = shopId;
            item.Upload_state = state;
            item.Goods_name = name;
            item.uploadTime = DateTime.Now;
            if (merchantId != null) item.merchant_id = merchantId;
            return Get<IOrderListService>().Insert(item);
        }

        [Fact]
        public void GoodsAreSearchedByKeywordShopAndStateWithPagingAndCount()
        {
            // Five items match shop 7, state 0 and "shirt"; each of the next three differs in
            // exactly one filter (shop, state, keyword), so only the five should count.
            for (int i = 1; i <= 5; i++) NewItem(7, 0, "blue shirt " + i);
            NewItem(8, 0, "blue shirt other shop");
            NewItem(7, 1, "blue shirt uploaded");
            NewItem(7, 0, "red hat");
            IOrderListService service = Get<IOrderListService>();

            int count;
            // Five matches at page size 2 give ceil(5 / 2) = 3 pages, and the total comes back
            // through the out parameter.
            int pages = service.GetItemsPageCount(7, 0, "shirt", 2, out count);
            Assert.Equal(5, count);
            Assert.Equal(3, pages);

            // The newest rows come first: page 1 is expected to hold items 5 and 4, and page 3
            // only item 1.
            IList<Sp_pddItem> first = service.GetItems(7, 0, "shirt", 1, 2);
            Assert.Equal(new[] { "blue shirt 5", "blue shirt 4" }, first.Select(x => x.Goods_name).ToArray());
            IList<Sp_pddItem> last = service.GetItems(7, 0, "shirt", 3, 2);
            Assert.Equal(new[] { "blue shirt 1" }, last.Select(x => x.Goods_name).ToArray());

            // Shop 0 with an empty keyword is expected to match every shop; state 0 still drops
            // the one uploaded item, leaving 7 of the 8 rows.
            Assert.Equal(7, service.GetItems(0, 0, "", 1, 100).Count);
            // The overload without paging arguments is expected to return every match.
            Assert.Single(service.GetItems(7, 1, "shirt"));
        }

        [Fact]
        public void ItemIsSavedWithSkusPicturesAndPropertiesAndReadBack()
        {
            IPDDItemService service = Get<IPDDItemService>();
            Sp_pddItem item = new Sp_pddItem();
            item.ShopId = 3;
            item.Upload_state = 0;
            item.Goods_name = "mug";
            // The three pictures are passed out of order; the read-back expects type "1" pictures
            // by ascending Priority (first, then main) followed by the type "2" detail picture.
            Sp_img main = new Sp_img { Url = "http://img/main.jpg", Type = "1", Priority = 2 };
            Sp_img first = new Sp_img { Url = "http://img/first.jpg", Type = "1", Priority = 1 };
            Sp_img detail = new Sp_img { Url = "http://img/detail.jpg", Type = "2", Priority = 0 };
            Sp_sku sku = new Sp_sku { Spec = "color:red", Price = "9.90" };
            Sp_property prop = new Sp_property { Value = "ceramic" };
            service.Save(item, new List<Sp_img> { detail, main, first }, new List<Sp_sku> { sku }, new List<Sp_property> { prop });

            Sp_pddItem saved = Get<IOrderListService>().GetItems(3, 0, "mug").Single();
            Assert.Equal("mug", service.GetSpItem(saved.Id).Goods_name);
            Assert.Equal(new[] { "http://img/first.jpg", "http://img/main.jpg", "http://img/detail.jpg" },
                service.getImgByItemId(saved.Id).Select(x => x.Url).ToArray());
            Assert.Equal("color:red", service.getSkuByItemId(saved.Id).Single().Spec);
            Assert.Equal("ceramic", service.getPropertyByItemId(saved.Id).Single().Value);

            // Saving again replaces the children instead of adding to them.
            service.Save(service.GetSpItem(saved.Id), new List<Sp_img> { new Sp_img { Url = "http://img/new.jpg", Type = "1" } }, null);
            // The second save passes one picture and null for the skus, so the single new picture
            // replaces the old three while the existing sku is expected to stay.
            Assert.Equal("http://img/new.jpg", service.getImgByItemId(saved.Id).Single().Url);
            Assert.Single(service.getSkuByItemId(saved.Id));
        }

        [Fact]
        public void DeleteByIdsRemovesTheItemsAndTheirChildren()
        {
            IOrderListService service = Get<IOrderListService>();
            Sp_pddItem keep = NewItem(1, 0, "keep");
            Sp_pddItem gone = NewItem(1, 0, "gone");
            // Both items get a sku so the delete can be shown to leave the kept item's child rows
            // alone.
            service.InsertSkuList(new List<Sp_sku> { new Sp_sku { Itemid = gone.Id, Spec = "s" }, new Sp_sku { Itemid = keep.Id, Spec = "k" } });
            service.InsertImgList(new List<Sp_img> { new Sp_img { Itemid = gone.Id, Url = "u" } });

            service.delItemListByIds(new List<int> { gone.Id });

            // GetSpItem is expected to return null for an id with no row rather than throw.
            Assert.Null(service.GetSpItem(gone.Id));
            Assert.Empty(service.getSkuByItemId(gone.Id));
            Assert.Empty(service.getImgByItemId(gone.Id));
            Assert.Equal("keep", service.GetSpItem(keep.Id).Goods_name);
            Assert.Single(service.getSkuByItemId(keep.Id));
        }

        [Fact]
        public void UploadInfoTrimKeepsTheNewestRows()
        {
            // A raw Session on the tool's connection string seeds and counts rows directly,
            // bypassing the services.
            Session session = new Session(Renrafen.CommonUtil.DbTypeEnum.SqlServer, CommonData.ConnString);
            // The recursive CTE generates 50010 numbered rows in a single insert statement.
            session.ExecuteNonQuery("insert into pdd_uploadInfo (shopid, sysid) "
                + "select 1, 'n' from (with recursive n(i) as (select 1 union all select i + 1 from n where i < 50010) select i from n)");
            Assert.Equal(50010, session.ExecuteScalarToInt("select count(*) from pdd_uploadInfo"));

            Get<IToolService>().StartUpdateBaseData();
            // The trim runs in the background, so the test polls up to 100 times at 100 ms (about
            // 10 seconds) until the count falls to 50000.
            for (int i = 0; i < 100 && session.ExecuteScalarToInt("select count(*) from pdd_uploadInfo") > 50000; i++) Thread.Sleep(100);

            Assert.Equal(50000, session.ExecuteScalarToInt("select count(*) from pdd_uploadInfo"));
            // In the fresh table ids start at 1, so dropping the 10 oldest rows leaves 11 as the
            // smallest id.
            Assert.Equal(11, session.ExecuteScalarToInt("select min(id) from pdd_uploadInfo"));
        }

        [Fact]
        public void LocalPictureQueryListsLocalPicturesOfUnuploadedItemsNotYetFailed()
        {
            IOrderListService service = Get<IOrderListService>();
            Sp_pddItem item = NewItem(5, 0, "local", "1000");
            Sp_pddItem uploaded = NewItem(5, 1, "uploaded", "1000");
            // Only the plain local path is expected back: one picture is later marked failed, the
            // 32-character string is not a local path, and the last belongs to an uploaded item.
            service.InsertImgList(new List<Sp_img>
            {
                new Sp_img { Itemid = item.Id, Url = @"C:\pics\a.jpg" },
                new Sp_img { Itemid = item.Id, Url = @"C:\pics\failed.jpg" },
                new Sp_img { Itemid = item.Id, Url = new string('f', 32) },
                new Sp_img { Itemid = uploaded.Id, Url = @"C:\pics\b.jpg" },
            });
            // Sku thumbnails with local paths are expected in the same query as item pictures.
            service.InsertSkuList(new List<Sp_sku> { new Sp_sku { Itemid = item.Id, Thumb_url = @"C:\pics\sku.jpg" } });
            // Recording this failure is what keeps failed.jpg out of the query's result.
            service.InsertFailLocalPic(new Sp_FailLocalPic { ItemId = item.Id, ImgUrl = @"C:\pics\failed.jpg", ShopId = 5 });

            DataTable table = service.GetAllPicByLocal();

            Assert.Equal(new[] { @"C:\pics\a.jpg", @"C:\pics\sku.jpg" },
                table.Rows.Cast<DataRow>().Select(r => r["picUrl"].ToString()).OrderBy(x => x).ToArray());
            Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal(5, Convert.ToInt32(r["shopID"])));

            // Replacing a local path with its web url is expected to rewrite the matching picture
            // row of the item.
            service.UpdateLocalToWebPic(@"C:\pics\a.jpg", "https://cdn/a");
            Assert.Contains("https://cdn/a", service.getImgByItemId(item.Id).Select(x => x.Url));
        }
    }
}
