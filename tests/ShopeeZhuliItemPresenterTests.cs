/*
 * Drives the goods tool through its presenters and views on a fresh database per test, with the
 * program's static services swapped for fakes. The constructor builds the container, publishes it
 * through ObjectGetter, creates the schema, installs a RealProxy-based config store backed by
 * _config and a shop source with no shops, and clears the multi-shop setting. Dispose puts back
 * every static it saved and removes the folder. Tests catch pages served by a LocalServer, then
 * check the multi-shop split, the retried picture upload, search paging, tool start-up, batch
 * price edits, and picture squaring and slicing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Autofac;
using Renrafen.DataUtil;
using Renrafen.Tool.ComModule.Commom;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.IService;
using Shopee.ZhuliItem.Presenter;
using Shopee.ZhuliItem.Register;
using Xunit;

// The program's statics (ToolServer, CommonData, ObjectGetter) are shared by every test class, so
// the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The goods tool's jobs through its presenters: catching VVIC pages into goods, the multi-shop
    /// split, search paging, the picture mark and the catch price formulas.
    /// </summary>
    [Collection("CommonData")]
    public class ShopeeZhuliItemPresenterTests : IDisposable
    {
        /// <summary>
        /// Answers every call on an interface with its default value, or with the handler given for
        /// the member's name.
        /// </summary>
        class Fake<T> : RealProxy
        {
            /// <summary>
            /// Maps a member's name to a handler that builds the return value from the call's input
            /// arguments.
            /// </summary>
            private readonly Dictionary<string, Func<object[], object>> _members;

            /// <summary>
            /// RealProxy needs the proxied type; the tests only pass interfaces, which the
            /// transparent proxy can stand in for.
            /// </summary>
            public Fake(Dictionary<string, Func<object[], object>> members) : base(typeof(T)) { _members = members; }

            /// <summary>
            /// Every call on the transparent proxy lands here. Handlers are matched by method name
            /// only, so overloads share one, and property getters arrive under their accessor name,
            /// such as get_Item. With no handler, a value-type return gets its default instance (0,
            /// false) and reference or void returns get null.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                Type ret = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                object value = _members.ContainsKey(call.MethodName) ? _members[call.MethodName](call.InArgs)
                    : (ret.IsValueType && ret != typeof(void) ? Activator.CreateInstance(ret) : null);
                // No out arguments are passed back, only the return value.
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }

            public static T Create(Dictionary<string, Func<object[], object>> members) { return (T)new Fake<T>(members).GetTransparentProxy(); }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so these fields capture the statics
        /// as they were before the constructor overwrites them; Dispose writes them back.
        /// </summary>
        private readonly string _dir;
        private readonly IContainer _container;
        /// <summary>
        /// Keys are "first/second/third" from the first three config arguments, so tests preset
        /// settings by writing strings such as "AppConfig/PDDZHULICatch/teamPriceStr".
        /// </summary>
        private readonly Dictionary<string, string> _config = new Dictionary<string, string>();
        private readonly IContainer _oldContainer = ObjectGetter.Container;
        private readonly IShopData _oldShopData = ToolServer.ShopData;
        private readonly IConfigData _oldConfigData = ToolServer.ConfigData;
        private readonly IAPIShopee _oldShopee = ToolServer.Shopee;

        public ShopeeZhuliItemPresenterTests()
        {
            _dir = Path.Combine(Path.GetTempPath(), "xpsp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            CommonData.ToolCode = "XPSPGGMK";
            CommonData.ConnString = "Data Source=" + Path.Combine(_dir, "nsdata.sdf");
            ContainerBuilder builder = new ContainerBuilder();
            new DaoRegister().AddRegister(builder);
            new ServiceRegister().AddRegister(builder);
            builder.RegisterType<OrderListPresenter>().As<IOrderListPresenter>().SingleInstance();
            builder.RegisterType<SaveVVICPresenter>().As<ISaveVVICPresenter>();
            builder.RegisterType<SaveEntityPresenter>().As<ISaveEntityPresenter>();
            _container = builder.Build();
            // Code that builds presenters with new, or resolves them elsewhere, finds this test's
            // container through ObjectGetter.
            ObjectGetter.Container = _container;
            _container.Resolve<IToolService>().CreateToolDb();
            // GetUserConfig returns the stored value for the joined key or, when absent, its
            // fourth argument as the default; SetUserConfig stores the fourth argument under the
            // same key.
            IConfigData config = Fake<IConfigData>.Create(new Dictionary<string, Func<object[], object>>
            {
                { "GetUserConfig", a => { string v; return _config.TryGetValue(a[0] + "/" + a[1] + "/" + a[2], out v) ? v : a[3]; } },
                { "SetUserConfig", a => { _config[a[0] + "/" + a[1] + "/" + a[2]] = (string)a[3]; return null; } },
            });
            // There are no shops to list, and GetShopById returns a shop with the asked id and
            // Region "MY", which the batch price test pairs with its MY exchange rate.
            IShopData shops = Fake<IShopData>.Create(new Dictionary<string, Func<object[], object>>
            {
                { "GetShopsBySys", a => new List<Sys_shop>() },
                { "GetShops", a => new List<Sys_shop>() },
                { "GetShopById", a => { Sys_shop shop = new Sys_shop(); shop.Id = (int)a[0]; shop.Region = "MY"; return shop; } },
            });
            ToolServer.ShopData = shops;
            ToolServer.ConfigData = config;
            // Clearing the multi-shop setting keeps catches from being split unless a test sets
            // it; Dispose clears it again for the next class.
            APIRequest.Category2Txt("MultiShop", "");
        }

        public void Dispose()
        {
            APIRequest.Category2Txt("MultiShop", "");
            ObjectGetter.Container = _oldContainer;
            ToolServer.ShopData = _oldShopData;
            ToolServer.ConfigData = _oldConfigData;
            // Shopee is restored even though only the picture-refusal test replaces it.
            ToolServer.Shopee = _oldShopee;
            _container.Dispose();
            try { Directory.Delete(_dir, true); } catch { }
        }

        /// <summary>
        /// A minimal page: two h1 headings of which only the detail-title one is the goods name,
        /// thumbnails carrying a _60x60 suffix, two colour choices with pictures, two sizes, one
        /// description picture, and script variables. The sku map covers only two of the four
        /// colour/size pairs, so the other two fall back to the page price 35.
        /// </summary>
        internal const string VvicPage = "<!DOCTYPE html><html><head><title>连衣裙A-红 - 搜款网</title></head><body>"
            + "<h1>site</h1><h1 class=\"detail-title\">夏季连衣裙</h1>"
            + "<ul id=\"thumblist\" class=\"tb-thumb\"><li><img src=\"//img.vvic.com/a.jpg_60x60.jpg\"></li><li><img src=\"//img.vvic.com/b.jpg_60x60.jpg\"></li></ul>"
            + "<dl><dd class=\"choice\" id=\"c\"><ul><li data-index=\"0\"><img src=\"//img.vvic.com/red.jpg\"></li><li data-index=\"1\"><img src=\"//img.vvic.com/white.jpg\"></li></ul></dd>"
            + "<dt>尺码</dt><dd class=\"choice\" id=\"s\"><ul><li>M</li><li>L</li></ul></dd></dl>"
            + "<div class=\"desc-content\"><p><img src=\"//img.vvic.com/d1.jpg\"></p></div>"
            + "<script>var _COLOR = '红,白'; var _COLORID = '11,12'; var _SIZE = 'M,L'; var _SIZEID = '21,22';"
            + " var _DISCOUNTPRICE = '35.00';                                  "
            + " var _SKUMAP = '[{\"skuid\":\"11-21\",\"discount_price\":\"30\"},{\"skuid\":\"12-22\",\"discount_price\":\"40\"}]';</script></body></html>";

        /// <summary>
        /// Catch settings shared by the catch tests; shop 7 is the shop the tests then pass to
        /// Search.
        /// </summary>
        private PDDCommonProperty Property()
        {
            PDDCommonProperty p = new PDDCommonProperty();
            p.shopId = 7;
            p.Warehouse = "";
            p.cat_id = "100";
            return p;
        }

        [Fact]
        public void VvicPageIsCaughtIntoGoodsWithSkusPicturesAndPriceFormulas()
        {
            // Team price = sku-map price * 1.5, single price = team price + 2, with RoundYuan
            // rounding; these five keys follow the fake config's joined-key form.
            _config["AppConfig/PDDZHULICatch/PDDZHULteamPrice"] = "*";
            _config["AppConfig/PDDZHULICatch/teamPriceStr"] = "1.5";
            _config["AppConfig/PDDZHULICatch/PDDZHULsinglePrice"] = "+";
            _config["AppConfig/PDDZHULICatch/singlePriceStr"] = "2";
            _config["PddCatch/ckbIsRounding/ckbIsRounding"] = "RoundYuan";
            using (LocalServer server = new LocalServer((r, b) => VvicPage))
            {
                IOrderListPresenter presenter = _container.Resolve<IOrderListPresenter>();
                // The second link is not a page on the server; the return value is expected to
                // count the links not turned into goods, here 1.
                int filtered = presenter.CatchVVICUrls(server.Url + "vvic/item/123 http://example.com/x1234567890", Property(), null);
                Assert.Equal(1, filtered);

                presenter.Search(7, 0, "");
                Sp_pddItem item = Assert.Single(presenter.ItemList);
                Assert.Equal(server.Url + "vvic/item/123", item.CatchUrl);
                // The name is compared after TraditionalToSimplified, so the stored name may be in
                // either script.
                Assert.Equal("夏季连衣裙", PDDZhuliUtil.TraditionalToSimplified(item.Goods_name));

                IOrderListService service = _container.Resolve<IOrderListService>();
                IList<Sp_sku> skus = service.getSkuByItemId(item.Id);
                // Two colours times two sizes give 4 skus, although the price map lists only 2.
                Assert.Equal(4, skus.Count);
                Sp_sku redM = Assert.Single(skus, s => s.Spec == "颜色:红;尺码:M");
                // 30 * 1.5 = 45 team price, + 2 = 47 single price; the unmatched white/M takes the page price 35 -> 52.5 -> 53
                Assert.Equal(45m, decimal.Parse(redM.Multi_price));
                Assert.Equal(47m, decimal.Parse(redM.Price));
                Assert.Equal(53m, decimal.Parse(Assert.Single(skus, s => s.Spec == "颜色:白;尺码:M").Multi_price));
                // The colour's protocol-relative picture is stored with "http:" in front.
                Assert.Equal("http://img.vvic.com/red.jpg", redM.Thumb_url);

                IList<Sp_img> imgs = service.getImgByItemId(item.Id);
                // the description pictures follow the main ones in the carousel (Type 1), the only type the item editor shows
                Assert.Equal(new[] { "http://img.vvic.com/a.jpg", "http://img.vvic.com/b.jpg", "http://img.vvic.com/d1.jpg" }, FindUrls(imgs, "1"));
            }
        }

        [Fact]
        public void VvicPageWithPictureNamesInCapitalsIsCaught()
        {
            // An upper-case picture name without the size suffix must still be caught as a
            // carousel picture.
            using (LocalServer server = new LocalServer((r, b) => VvicPage.Replace("a.jpg_60x60.jpg", "A.JPG")))
            {
                IOrderListPresenter presenter = _container.Resolve<IOrderListPresenter>();
                presenter.CatchVVICUrls(server.Url + "vvic/item/123", Property(), null);

                presenter.Search(7, 0, "");
                Sp_pddItem item = Assert.Single(presenter.ItemList);
                Assert.Equal("http://img.vvic.com/A.JPG", FindUrls(_container.Resolve<IOrderListService>().getImgByItemId(item.Id), "1")[0]);
            }
        }

        [Fact]
        public void VvicPageWithoutASkuPriceMapIsCaughtWithAllItsSkus()
        {
            // Renaming the variable removes the price map altogether, yet all four colour/size
            // pairs are still expected.
            using (LocalServer server = new LocalServer((r, b) => VvicPage.Replace("var _SKUMAP", "var _OTHER")))
            {
                IOrderListPresenter presenter = _container.Resolve<IOrderListPresenter>();
                presenter.CatchVVICUrls(server.Url + "vvic/item/123", Property(), null);

                presenter.Search(7, 0, "");
                Sp_pddItem item = Assert.Single(presenter.ItemList);
                Assert.Equal(4, _container.Resolve<IOrderListService>().getSkuByItemId(item.Id).Count);
            }
        }

        [Fact]
        public void VvicLinkWhosePageIsNoItemIsCountedAsFailed()
        {
            // Item 2 answers with plain text instead of a goods page.
            using (LocalServer server = new LocalServer((r, b) => r.Url.AbsolutePath.StartsWith("/vvic/item/2") ? "not found" : VvicPage))
            {
                IOrderListPresenter presenter = _container.Resolve<IOrderListPresenter>();
                // One of the two links fails, so 1 is expected back.
                Assert.Equal(1, presenter.CatchVVICUrls(server.Url + "vvic/item/1 " + server.Url + "vvic/item/2", Property(), null));
            }
        }

        /// <summary>
        /// Keeps the pictures of one type in the order the read returned them.
        /// </summary>
        private static string[] FindUrls(IList<Sp_img> imgs, string type)
        {
            List<string> urls = new List<string>();
            foreach (Sp_img img in imgs) if (img.Type == type) urls.Add(img.Url);
            return urls.ToArray();
        }

        [Fact]
        public void CaughtGoodsAreSplitAcrossTheMultiShopSetting()
        {
            // 5 links over the shops "3, ,4,5": shares 2, 2, 1 (the remainder to the first shops), one drawn per caught item
            APIRequest.Category2Txt("MultiShop", "3, ,4,5");
            // CommonPresenter is created directly rather than resolved from the container.
            ICommonPresenter presenter = new CommonPresenter();
            List<CatchAllot> allot = presenter.GetMultiShopList(new List<string> { "1", "2", "3", "4", "5" });
            List<int> drawn = new List<int>();
            for (int i = 0; i < 5; i++) drawn.Add(presenter.SetMultiShopRandom(allot));
            drawn.Sort();
            // The draws are sorted first because the shop each draw picks is random.
            Assert.Equal(new[] { 3, 3, 4, 4, 5 }, drawn.ToArray());
            // Each draw uses up one share, so five draws leave the allotment list empty.
            Assert.Empty(allot);
        }

        [Fact]
        public void PictureTheShopRefusesTwiceGivesNoPictureUrl()
        {
            string file = Path.Combine(_dir, "pic.jpg");
            // An 800x600 JPEG on disk serves as the upload source.
            using (Bitmap pic = new Bitmap(800, 600)) pic.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
            // The fake upload answers every call with the message "error_image".
            IAPIShopeeItem shopeeItem = Fake<IAPIShopeeItem>.Create(new Dictionary<string, Func<object[], object>>
            {
                { "V2_Upload_image", a => new DorteZa.V2_Upload_imageResponse { Message = "error_image" } },
            });
            // The Item property is reached through its get_Item accessor and hands back the fake
            // item API.
            ToolServer.Shopee = Fake<IAPIShopee>.Create(new Dictionary<string, Func<object[], object>> { { "get_Item", a => shopeeItem } });
            // the smaller copy is refused too, so there is no url (the refusal's message is no picture)
            Assert.Equal("", new CommonPresenter().ImgChangeSizeLocalV2(file, 7));
        }

        [Fact]
        public void SearchPagesTheGoodsAndKeepsThePageInRange()
        {
            IOrderListPresenter presenter = _container.Resolve<IOrderListPresenter>();
            for (int i = 0; i < 5; i++)
            {
                Sp_pddItem item = new Sp_pddItem();
                item.ShopId = 1;
                item.Upload_state = 0;
                item.Goods_name = "item" + i;
                presenter.Insert(item);
            }
            presenter.PageSize = 2;
            // PageIndex 9 lies past the end; Search is expected to pull it back to the last page,
            // 3, which holds only the fifth item.
            presenter.PageIndex = 9;
            presenter.Search(1, 0, "");
            Assert.Equal(3, presenter.PageCount);
            Assert.Equal(5, presenter.TotalCount);
            Assert.Equal(3, presenter.PageIndex);
            Assert.Single(presenter.ItemList);
            presenter.PageIndex = 1;
            presenter.Search(1, 0, "");
            Assert.Equal(2, presenter.ItemList.Count);
            // State 1 has no goods, and PageIndex is then expected to drop back to 1.
            presenter.Search(1, 1, "");
            Assert.Empty(presenter.ItemList);
            Assert.Equal(1, presenter.PageIndex);
        }

        [Fact]
        public void ToolStartsOnItsOwnDatabaseAndShowsTheGoodsList()
        {
            // Uses the full set of registers, including PresenterRegister, instead of the test
            // constructor's hand-picked presenters.
            ContainerBuilder builder = new ContainerBuilder();
            new DaoRegister().AddRegister(builder);
            new ServiceRegister().AddRegister(builder);
            new PresenterRegister().AddRegister(builder);
            using (IContainer container = builder.Build())
            {
                ObjectGetter.Container = container;
                // The statics are cleared so the test shows InitialTool filling them from the
                // entry stored by SetDdConnString.
                CommonData.ToolCode = null;
                CommonData.ConnString = null;
                string conn = "Data Source=" + Path.Combine(_dir, "tool.sdf");
                ToolServer.SetDdConnString("XPSPGGMK", conn);
                Shopee.ZhuliItem.View.ShopeeZhuliItemToolView toolView = new Shopee.ZhuliItem.View.ShopeeZhuliItemToolView();
                IList<ToolBaseDataTypeEnum> baseData;
                toolView.InitialTool(out baseData);
                Assert.Equal("XPSPGGMK", CommonData.ToolCode);
                Assert.Equal(conn, CommonData.ConnString);
                using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
                {
                    form.Size = new System.Drawing.Size(1200, 800);
                    toolView.Dock = System.Windows.Forms.DockStyle.Fill;
                    form.Controls.Add(toolView);
                    form.Show();
                    toolView.OpenTool();
                    // DoEvents processes the window messages queued by Show and OpenTool before
                    // the current view is inspected.
                    System.Windows.Forms.Application.DoEvents();
                    Shopee.ZhuliItem.View.OrderListView list = Assert.IsType<Shopee.ZhuliItem.View.OrderListView>(toolView.GetCurrentDisplayView());
                    // the list's first search ran on the tool's new database
                    Assert.Empty(list.OrderListPresenter.ItemList);
                    bool cancel;
                    // Closing without the first flag set is expected to leave cancel false.
                    toolView.CloseTool(false, out cancel);
                    Assert.False(cancel);
                }
            }
        }

        /// <summary>
        /// Reads a private instance field by name; GetField returns null for an unknown name, so a
        /// misspelt name fails with a NullReferenceException.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void BatchPriceEditAppliesItsFormulasWithTheSiteRate()
        {
            // The shop from the fake source has Region "MY", so this rate is the one the selling
            // price uses.
            _config["PddCatch/ExchangeRate/MY"] = "0.6";
            IOrderListPresenter presenter = _container.Resolve<IOrderListPresenter>();
            Sp_pddItem item = new Sp_pddItem();
            item.ShopId = 5;
            item.Market_price = "100";
            item.minSinglePrice = "10";
            item.maxSinglePrice = "20";
            item = presenter.Insert(item);
            Sp_sku sku = new Sp_sku();
            sku.Itemid = item.Id;
            sku.Price = "10";
            presenter.InsertSkuList(new List<Sp_sku> { sku });
            IList<Sp_sku> skus = presenter.getSkuByItemId(item.Id);

            using (Shopee.ZhuliItem.View.BatchEditPriceView view = new Shopee.ZhuliItem.View.BatchEditPriceView())
            {
                view.Presenter = presenter;
                view.Show();
                // The private lists are set directly, so the view edits exactly this item and its
                // sku without loading them itself.
                typeof(Shopee.ZhuliItem.View.BatchEditPriceView).GetField("_itemList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(view, new List<Sp_pddItem> { presenter.GetSpItem(item.Id) });
                typeof(Shopee.ZhuliItem.View.BatchEditPriceView).GetField("_skuList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(view, skus);
                // Single prices are multiplied by 2 and the sold formula adds 5: market price 100
                // becomes 105, minSinglePrice 10 becomes 20 and maxSinglePrice 20 becomes 40.
                Field<System.Windows.Forms.RadioButton>(view, "rdoExpressionSingle").Checked = true;
                Field<System.Windows.Forms.ComboBox>(view, "cmbSingle").SelectedValue = "*";
                Field<System.Windows.Forms.Control>(view, "txtOpeRandSingle").Text = "2";
                Field<System.Windows.Forms.RadioButton>(view, "rdoExpressionSold").Checked = true;
                Field<System.Windows.Forms.ComboBox>(view, "cmbSold").SelectedValue = "+";
                Field<System.Windows.Forms.Control>(view, "txtOpeRandSold").Text = "5";
                object ok = Field<object>(view, "btnOk");
                // The OK handler is invoked through reflection with the button as sender, just as
                // a click would call it.
                typeof(Shopee.ZhuliItem.View.BatchEditPriceView).GetMethod("btnOk_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(view, new object[] { ok, EventArgs.Empty });
            }

            Sp_pddItem saved = presenter.GetSpItem(item.Id);
            Assert.Equal(105m, decimal.Parse(saved.Market_price));
            Assert.Equal(20m, decimal.Parse(saved.minSinglePrice));
            Assert.Equal(40m, decimal.Parse(saved.maxSinglePrice));
            Sp_sku savedSku = Assert.Single(presenter.getSkuByItemId(item.Id));
            // 10 * 2 = 20; its selling price 20 * 0.6 (MY rate) = 12, then the sold formula + 5 = 17
            Assert.Equal(20m, decimal.Parse(savedSku.Price));
            Assert.Equal(17m, decimal.Parse(savedSku.Selling_price));
        }

        [Fact]
        public void PictureIsMarkedIntoTheMiddleOfAWhiteSquare()
        {
            string src = Path.Combine(_dir, "wide.png");
            string dst = Path.Combine(_dir, "square.jpg");
            using (Bitmap wide = new Bitmap(200, 100))
            {
                using (Graphics g = Graphics.FromImage(wide)) g.Clear(Color.Red);
                wide.Save(src);
            }
            // A 2:1 picture fitted to a width of 100 fills a strip 50 high in the middle of the
            // square, so the pixel at (50, 50) is red while (50, 5) lies in the white band above.
            new ChangePicSize().ChangePicSizeSquare(100, src, dst);
            using (Bitmap square = new Bitmap(dst))
            {
                Assert.Equal(100, square.Width);
                Assert.Equal(100, square.Height);
                Color middle = square.GetPixel(50, 50);
                Color top = square.GetPixel(50, 5);
                Assert.True(middle.R > 200 && middle.G < 60, "middle is red");
                Assert.True(top.R > 200 && top.G > 200 && top.B > 200, "band above is white");
            }
        }

        [Fact]
        public void TallPictureIsCutIntoSlicesEachInItsOwnFile()
        {
            string src = Path.Combine(_dir, "tall.png");
            string dst = Path.Combine(_dir, "slice.jpg");
            // The fixed seed makes the noise the same on every run, and noise compresses poorly,
            // which pushes the JPEG past its size limit.
            Random random = new Random(1);
            using (Bitmap tall = new Bitmap(100, 300))
            {
                for (int x = 0; x < 100; x++)
                    for (int y = 0; y < 300; y++) tall.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                tall.Save(src);
            }
            int size;
            // From a 300-high source the result is expected to be three distinct existing files,
            // the first of them at dst.
            List<string> files = new ImageOperator().CompressJpeg(src, dst, 100, 100, 100000, out size, 0);
            Assert.Equal(dst, files[0]);
            Assert.Equal(3, new HashSet<string>(files).Count);
            Assert.All(files, f => Assert.True(File.Exists(f)));
        }
    }
}
