/*
 * Drives the goods tool's screens as a user would, each test on a new database file in its own
 * temporary folder and a new container of the tool's DAOs, services and presenters. The
 * constructor puts that container and Fake proxies for ToolServer's shop and config data into
 * static members, and seeds three goods. Dispose puts back the values it found. User settings live
 * in the _config dictionary under "section/key/name" keys, so a test presets a setting by writing
 * to it and checks it by reading it back. Dialogs are modal, so Drive and CloseTheBoxOver arm
 * WinForms timers that act from inside the dialog's message loop while the opening call blocks,
 * and a watchdog turns a dialog left open into an exception.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Autofac;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.IService;
using Shopee.ZhuliItem.Register;
using Shopee.ZhuliItem.View;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The goods tool's screens as the user drives them: the goods list from the tool's database, the
    /// item editor and the batch edits opened from the list, each saving through its presenter.
    /// Dialogs are modal: a timer fills the open dialog and presses its button.
    /// </summary>
    [Collection("CommonData")]
    public class ShopeeZhuliItemViewTests : IDisposable
    {
        /// <summary>
        /// Answers every call on an interface with the handler given for the member's name, else with
        /// an empty answer (a new object where the type has a parameterless constructor).
        /// </summary>
        class Fake<T> : RealProxy
        {
            /// <summary>
            /// Handlers are keyed by method name only, so overloads share one handler. Property
            /// getters appear under their "get_" names, as with get_Item.
            /// </summary>
            private readonly Dictionary<string, Func<object[], object>> _members;

            public Fake(Dictionary<string, Func<object[], object>> members) : base(typeof(T)) { _members = members; }

            /// <summary>
            /// A registered handler gets the call's input arguments. Otherwise a value type returns
            /// its default and a class with a parameterless constructor a new instance, so a method
            /// returning List&lt;T&gt; gets an empty list. Interfaces and string have no such
            /// constructor and return null.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                Type ret = ((MethodInfo)call.MethodBase).ReturnType;
                object value = _members.ContainsKey(call.MethodName) ? _members[call.MethodName](call.InArgs)
                    : (ret != typeof(void) && (ret.IsValueType || (ret.IsClass && ret.GetConstructor(Type.EmptyTypes) != null)) ? Activator.CreateInstance(ret) : null);
                // The ReturnMessage carries only the return value and no out arguments, so out
                // parameters on a Fake are not filled.
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }

            public static T Create(Dictionary<string, Func<object[], object>> members) { return (T)new Fake<T>(members).GetTransparentProxy(); }
        }

        private readonly string _dir;
        private readonly IContainer _container;
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the static values from
        /// before this test and Dispose writes them back.
        /// </summary>
        private readonly IContainer _oldContainer = ObjectGetter.Container;
        private readonly IShopData _oldShopData = ToolServer.ShopData;
        private readonly IConfigData _oldConfigData = ToolServer.ConfigData;
        private readonly IAPIShopee _oldShopee = ToolServer.Shopee;
        private readonly Dictionary<string, string> _config = new Dictionary<string, string>();
        private readonly IOrderListService _service;
        /// <summary>
        /// _host carries the goods list. Drive and CloseTheBoxOver skip it when looking for the
        /// newest open form.
        /// </summary>
        private readonly Form _host = new Form();
        private OrderListView _view;
        private Form _dialog;
        private Action<Form> _inDialog;

        public ShopeeZhuliItemViewTests()
        {
            // A fresh folder per test gives each test its own database file, so seeded goods never
            // mix between tests.
            _dir = Path.Combine(Path.GetTempPath(), "xpsp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            CommonData.ToolCode = "XPSPGGMK";
            CommonData.ConnString = "Data Source=" + Path.Combine(_dir, "nsdata.sdf");
            ContainerBuilder builder = new ContainerBuilder();
            new DaoRegister().AddRegister(builder);
            new ServiceRegister().AddRegister(builder);
            new PresenterRegister().AddRegister(builder);
            _container = builder.Build();
            // The tool's code resolves through ObjectGetter, so the container is installed there
            // before the tool database is created and the service is resolved.
            ObjectGetter.Container = _container;
            _container.Resolve<IToolService>().CreateToolDb();
            Sys_shop shop = new Sys_shop();
            // The goods below use ShopId 7. GetShopById answers only 7, so goods with any other
            // shop id find no shop.
            shop.Id = 7;
            shop.Name = "台湾店";
            shop.Region = "TW";
            shop.Appkey = "700";
            // A config lookup joins its first three arguments with "/" and falls back to the
            // fourth. For example, ("AppConfig", "PDDZhuliItemPage", "PDDZhuliItemPageCount",
            // default) reads _config["AppConfig/PDDZhuliItemPage/PDDZhuliItemPageCount"]. System
            // settings always return the default passed in.
            ToolServer.ConfigData = Fake<IConfigData>.Create(new Dictionary<string, Func<object[], object>>
            {
                { "GetUserConfig", a => { string v; return _config.TryGetValue(a[0] + "/" + a[1] + "/" + a[2], out v) ? v : a[3]; } },
                { "SetUserConfig", a => { _config[a[0] + "/" + a[1] + "/" + a[2]] = (string)a[3]; return null; } },
                { "GetSysConfig", a => a[3] },
            });
            // The list is cast to IList<Sys_shop> so that the object handed back through the proxy
            // has the type the interface declares.
            ToolServer.ShopData = Fake<IShopData>.Create(new Dictionary<string, Func<object[], object>>
            {
                { "GetShopsBySys", a => (IList<Sys_shop>)new List<Sys_shop> { shop } },
                { "GetShopById", a => (int)a[0] == 7 ? shop : null },
            });
            _service = _container.Resolve<IOrderListService>();
            // The three goods share the category path and Cat_id 102 that InEditorSetting seeds,
            // and the template 1001 that matches the fake logistics channel.
            for (int i = 1; i <= 3; i++)
            {
                Sp_pddItem item = new Sp_pddItem();
                item.ShopId = 7;
                item.Upload_state = 0;
                item.Goods_name = "连衣裙" + i;
                item.Goods_desc = "夏季连衣裙";
                item.Goods_type = "1";
                item.CatchUrl = "https://detail.1688.com/offer/" + i + ".html";
                item.Category_name = "女装";
                item.Category_name2 = "连衣裙";
                item.Category_name3 = "长裙";
                item.Cat_id = "102";
                item.templateid = 1001;
                item.Shipment_limit_second = "172800";
                item.uploadTime = DateTime.Now;
                item = _service.Insert(item);
                // Goods 3 gets four two-level specs (two colours by two sizes, prices 10 to 13).
                // The others get one colour level priced 10 and 12, the costs the price tests
                // compute from.
                _service.InsertSkuList(i == 3 ? new List<Sp_sku> { Sku(item.Id, "颜色:红色;尺码:M", "10"), Sku(item.Id, "颜色:红色;尺码:L", "11"), Sku(item.Id, "颜色:白色;尺码:M", "12"), Sku(item.Id, "颜色:白色;尺码:L", "13") }
                    : new List<Sp_sku> { Sku(item.Id, "颜色:红色", "10"), Sku(item.Id, "颜色:白色", "12") });
            }
        }

        private static Sp_sku Sku(int itemId, string spec, string price)
        {
            Sp_sku sku = new Sp_sku();
            sku.Itemid = itemId;
            sku.Spec = spec;
            sku.Price = price;
            sku.Quantity_delta = "100";
            sku.Is_onsale = "1";
            sku.Thumb_url = "";
            return sku;
        }

        /// <summary>
        /// The host is disposed first so its views close before the container they resolved from is
        /// disposed. Errors while deleting the folder are swallowed so cleanup cannot fail a test.
        /// </summary>
        public void Dispose()
        {
            _host.Dispose();
            ObjectGetter.Container = _oldContainer;
            ToolServer.ShopData = _oldShopData;
            ToolServer.ConfigData = _oldConfigData;
            ToolServer.Shopee = _oldShopee;
            _container.Dispose();
            try { Directory.Delete(_dir, true); } catch { }
        }

        /// <summary>
        /// The goods list as the tool opens it: the presenter creates the view, which searches when it loads.
        /// </summary>
        private OrderListView OpenList()
        {
            // Start creates the view. The host is then shown, and twenty DoEvents rounds let the
            // view's load-time search fill the grid before any rows are read.
            IOrderListPresenter presenter = _container.Resolve<IOrderListPresenter>();
            presenter.Start();
            _view = (OrderListView)presenter.View;
            _view.Dock = DockStyle.Fill;
            _host.Controls.Add(_view);
            _host.Size = new System.Drawing.Size(1200, 800);
            _host.Show();
            for (int i = 0; i < 20; i++) Application.DoEvents();
            return _view;
        }

        private List<string> Titles()
        {
            // Titles come back in the grid's display order, which is what the paging test checks.
            return _view.dgvOrderList.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["colProductName"].Value)).ToList();
        }

        private void Select(string title)
        {
            // Clearing first leaves only this row selected. First throws if no row has that title.
            _view.dgvOrderList.ClearSelection();
            _view.dgvOrderList.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["colProductName"].Value) == title).Selected = true;
        }

        /// <summary>
        /// Runs a list action that opens a modal dialog; once it is up, sets the named controls
        /// (radio buttons are checked, tab controls switch to the page of that text) and presses the button.
        /// </summary>
        private string Drive(Action open, string button, params string[] values)
        {
            // Values come in name and value pairs. A radio button's value is ignored, a tab
            // control's value names the page to switch to, and any other control gets the value as
            // its Text. For example, ("tabControl1", "图片管理") switches to that page. Single throws
            // unless exactly one control carries the name.
            string dialogName = null;
            Exception error = null;
            Timer timer = new Timer();
            timer.Interval = 300;
            timer.Tick += delegate
            {
                // The newest open form other than the host is taken as the dialog. The timer waits
                // until it is visible, then stops so it acts only once.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != _host);
                if (dialog == null || !dialog.Visible) return;
                timer.Stop();
                dialogName = dialog.Name;
                _dialog = dialog;
                try
                {
                for (int i = 0; i < values.Length; i += 2)
                {
                    // Each change is followed by DoEvents so that handlers triggered by the change
                    // run before the next field is set.
                    Control c = dialog.Controls.Find(values[i], true).Single();
                    if (c is RadioButton) ((RadioButton)c).Checked = true;
                    else if (c is TabControl) ((TabControl)c).SelectedTab = ((TabControl)c).TabPages.Cast<TabPage>().Single(p => p.Text == values[i + 1]);
                    else c.Text = values[i + 1];
                    Application.DoEvents();
                }
                // _inDialog runs after the fields are set and before the button press, letting a
                // test read the dialog or arm a message-box closer.
                if (_inDialog != null) _inDialog(dialog);
                ((Button)dialog.Controls.Find(button, true).Single()).PerformClick();
                }
                catch (Exception ex)
                {
                    // An exception here would otherwise be raised inside the modal loop. It is
                    // kept and rethrown once the opening call returns.
                    error = ex;
                }
                // If the button press did not close the dialog, for example after a failed check,
                // closing it here lets the opening call return.
                if (dialog.Visible) dialog.Close();
            };
            // A dialog left open (a message box the fields did not satisfy) fails the test instead of hanging it.
            Timer watchdog = new Timer();
            // After 15 seconds the watchdog records the names and control texts of every form
            // still open besides the host, then closes them.
            watchdog.Interval = 15000;
            watchdog.Tick += delegate
            {
                watchdog.Stop();
                List<Form> open2 = Application.OpenForms.Cast<Form>().Where(f => f != _host).ToList();
                error = new Exception("left open: " + string.Join(" / ", open2.Select(f => f.Name + " " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text))).ToArray()));
                foreach (Form f in open2) f.Close();
            };
            timer.Start();
            watchdog.Start();
            // The call blocks while the modal dialog runs, and both timers tick inside the
            // dialog's loop.
            open();
            timer.Dispose();
            watchdog.Dispose();
            // The error is rethrown on the test's own call path, after both timers are disposed.
            if (error != null) throw error;
            return dialogName;
        }

        /// <summary>
        /// Closes the next message box shown over the dialog, after handing it to read (if any).
        /// </summary>
        private void CloseTheBoxOver(Form dialog, Action<Form> read)
        {
            // The host and the given dialog are both excluded, so the next form that appears is
            // the message box over the dialog. It has to be armed before the action that shows the
            // box, because the box blocks the caller.
            Timer box = new Timer();
            box.Interval = 300;
            box.Tick += delegate
            {
                Form shown = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != _host && f != dialog);
                if (shown == null || !shown.Visible) return;
                box.Stop();
                if (read != null) read(shown);
                shown.Close();
            };
            box.Start();
        }

        /// <summary>
        /// Runs the editor with what it reads: the TW category path 女装 > 连衣裙 > 长裙, the shop's
        /// logistics channel, and the Shopee open platform that the editor calls directly (category
        /// attributes), at a local server through the settings file's Tool/Shopee/ServerUrl. Gives the
        /// urls that server was asked.
        /// </summary>
        private List<string> InEditorSetting(Action run)
        {
            // The three categories 100 > 101 > 102 for region TW match the seeded goods' Cat_id
            // 102, with children flagged on the first two levels.
            _service.GetCategory(new List<Sp_pddCategory> { new Sp_pddCategory { keys = 100, parentKey = 0, name = "女装", nameTranslate = "女装", remark = "TW", shopType = 0, hasChildren = true, modifyTime = DateTime.Now },
                new Sp_pddCategory { keys = 101, parentKey = 100, name = "连衣裙", nameTranslate = "连衣裙", remark = "TW", shopType = 0, hasChildren = true, modifyTime = DateTime.Now }, new Sp_pddCategory { keys = 102, parentKey = 101, name = "长裙", nameTranslate = "长裙", remark = "TW", shopType = 0, modifyTime = DateTime.Now } }, 0, "TW", 0);
            // The fake API hands back a fake item API whose logistics answer has one enabled
            // channel, 1001, equal to the seeded template id.
            ToolServer.Shopee = Fake<IAPIShopee>.Create(new Dictionary<string, Func<object[], object>> { { "get_Item", a => Fake<IAPIShopeeItem>.Create(new Dictionary<string, Func<object[], object>>
                { { "GetLogistics", b => Newtonsoft.Json.JsonConvert.DeserializeObject<DorteZa.GetLogisticsResponse>("{\"logistics\":[{\"logistic_id\":1001,\"logistic_name\":\"标准快递\",\"enabled\":true}]}") } }) } });
            // The settings file is written next to the program so the editor's ServerUrl points at
            // the local server. It is deleted in finally even when run throws.
            string settings = AppConfig.CurrentDomainDirectory + AppConfig.ConfigFileName;
            using (LocalServer server = new LocalServer((r, b) => "{\"attributes\":[]}"))
            {
                File.WriteAllText(settings, "<config><Tool><Shopee><ServerUrl>" + server.Url.TrimEnd('/') + "</ServerUrl></Shopee></Tool></config>");
                try
                {
                    run();
                }
                finally
                {
                    File.Delete(settings);
                }
                // The server's request URLs are returned after run, so callers can check which
                // endpoints the editor called.
                return server.Urls;
            }
        }

        /// <summary>
        /// Click calls the private handler by name with a null sender and null event args.
        /// </summary>
        private void Click(string handler)
        {
            typeof(OrderListView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_view, new object[] { null, null });
        }

        private Sp_pddItem Item(string title)
        {
            // Single throws unless exactly one stored goods has the title, so a rename is proved
            // by looking the new title up.
            return _service.GetItems(0, 0, "", 1, 100).Single(x => x.Goods_name == title);
        }

        [Fact]
        public void GoodsListShowsTheToolsGoodsPageByPage()
        {
            // With a page size of 2, the first page shows goods 3 and 2 in that order, and page 2
            // shows goods 1.
            _config["AppConfig/PDDZhuliItemPage/PDDZhuliItemPageCount"] = "2";
            OpenList();
            Assert.Equal(new[] { "连衣裙3", "连衣裙2" }, Titles());
            // The shop column shows the name from the fake GetShopById(7), and upload state 0
            // shows as 未提交.
            Assert.Equal("台湾店", _view.dgvOrderList.Rows[0].Cells["colShop"].Value);
            Assert.Equal("未提交", _view.dgvOrderList.Rows[0].Cells["colUploadState"].Value);

            _view.Search(2);
            Assert.Equal(new[] { "连衣裙1" }, Titles());
        }

        [Fact]
        public void EditLinkOpensTheEditorOnGoodsWithAPicture()
        {
            // The picture server answers every request with an empty body, and the goods' picture
            // URLs point at it.
            using (LocalServer pictures = new LocalServer((r, b) => ""))
            {
                Sp_pddItem item = Item("连衣裙2");
                item.Image_url = pictures.Url + "2.jpg";
                _service.SaveItem(item);
                _service.InsertImgList(new List<Sp_img> { new Sp_img { Itemid = item.Id, Url = pictures.Url + "3.jpg", Type = "1" } });
                _service.GetCategory(new List<Sp_pddCategory> { new Sp_pddCategory { keys = 100, parentKey = 0, name = "女装", nameTranslate = "女装", remark = "TW", shopType = 0, modifyTime = DateTime.Now } }, 0, "TW", 0);
                ToolServer.Shopee = Fake<IAPIShopee>.Create(new Dictionary<string, Func<object[], object>> { { "get_Item", a => Fake<IAPIShopeeItem>.Create(new Dictionary<string, Func<object[], object>>
                    { { "GetLogistics", b => Newtonsoft.Json.JsonConvert.DeserializeObject<DorteZa.GetLogisticsResponse>("{\"logistics\":[{\"logistic_id\":1001,\"enabled\":true}]}") } }) } });
                OpenList();
                Select("连衣裙2"); // the mouse-down on the link selects the row, then the link's click selects it again
                DataGridViewCellEventArgs link = new DataGridViewCellEventArgs(_view.dgvOrderList.Columns["colEdit"].Index, _view.dgvOrderList.SelectedRows[0].Index);
                // The private cell-click handler runs with a click on the colEdit cell of the
                // selected row. Drive switches to 图片管理 and presses btnLineBreak; if that leaves
                // the dialog open, Drive closes it. A form shown with ShowDialog is hidden rather
                // than disposed on Close, so _dialog can still be read afterwards.
                Assert.Equal("PDDItemView", Drive(() => typeof(OrderListView).GetMethod("dgvOrderList_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_view, new object[] { null, link }), "btnLineBreak", "tabControl1", "图片管理"));
                // the carousel tile's 重选 (replace with a local picture) lies inside the tile
                Control tile = _dialog.Controls.Find("flpLunbo", true).Single().Controls[0];
                // The link's bottom edge must fall between 1 and the tile's height, inside the
                // tile.
                Assert.InRange(tile.Controls.Find("linkChange", true).Single().Bottom, 1, tile.Height);
            }
        }

        [Fact]
        public void ItemEditorOpensFromTheListAndSavesTitleSpecsAndPackage()
        {
            string dialog = null;
            List<string> urls = InEditorSetting(() =>
            {
                OpenList();
                Select("连衣裙2");
                // The first edit renames 连衣裙2 and fills weight and package sizes. The second edits
                // 连衣裙3, whose specs span two levels, without a rename.
                dialog = Drive(_view.EditItem, "btnOk", "tabControl1", "规格与库存", "txbGoodName", "新款连衣裙",
                    "txbWeight", "0.5", "txbPackageLength", "30", "txbPackageWidth", "20", "txbPackageHeight", "10");
                // goods with two specs keep every combination
                Select("连衣裙3");
                Drive(_view.EditItem, "btnOk", "tabControl1", "规格与库存", "txbWeight", "0.5", "txbPackageLength", "30", "txbPackageWidth", "20", "txbPackageHeight", "10");
            });
            // The editor fetched category attributes from the server named in the settings file.
            Assert.Contains(urls, u => u.Contains("/attributes/get"));
            Assert.Equal("PDDItemView", dialog);
            Sp_pddItem item = Item("新款连衣裙");
            Assert.Equal("0.5", item.weight);
            Assert.Equal("30", item.packageLength);
            // The saved template is the logistics channel 1001 from the fake answer.
            Assert.Equal(1001, item.templateid);
            // The specs and prices of both goods survive the save unchanged.
            Assert.Equal(new[] { "颜色:红色/10", "颜色:白色/12" }, _service.getSkuByItemId(item.Id).Select(s => s.Spec + "/" + s.Price).ToArray());
            Assert.Contains("新款连衣裙", Titles());
            Assert.Equal(new[] { "颜色:红色;尺码:M/10", "颜色:红色;尺码:L/11", "颜色:白色;尺码:M/12", "颜色:白色;尺码:L/13" },
                _service.getSkuByItemId(Item("连衣裙3").Id).Select(s => s.Spec + "/" + s.Price).ToArray());
        }

        [Fact]
        public void TheEditorsSellingPriceIsThePriceWithPostageAtTheSiteRate()
        {
            // The TW rate 4.5 and a postage of 2 give the expected prices: cost 10 plus 2 is 12,
            // and 12 × 4.5 = 54; cost 12 plus 2 is 14, and 14 × 4.5 = 63.
            _config["PddCatch/ExchangeRate/TW"] = "4.5";
            Sp_pddItem item = _service.GetSpItem(Item("连衣裙2").Id);
            item.PostFee = "2";
            _service.SaveItem(item);
            string[] prices = null;
            InEditorSetting(() =>
            {
                OpenList();
                Select("连衣裙2");
                // The new row that the grid adds for typing is skipped, so only the two spec rows
                // are read.
                _inDialog = dialog => prices = ((DataGridView)dialog.Controls.Find("dgvSellPro", true).Single()).Rows.Cast<DataGridViewRow>()
                    .Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells["原价(CNY)"].Value) + "/" + Convert.ToString(r.Cells["售价"].Value)).ToArray();
                Drive(_view.EditItem, "btnLineBreak", "tabControl1", "规格与库存");
            });
            Assert.Equal(new[] { "12/54", "14/63" }, prices);
        }

        [Fact]
        public void SavingGoodsWithoutAShopAsksForOne()
        {
            Sp_pddItem item = _service.GetSpItem(Item("连衣裙2").Id);
            // Shop id 0 matches no shop in the fake shop data.
            item.ShopId = 0;
            _service.SaveItem(item);
            string message = null;
            InEditorSetting(() =>
            {
                OpenList();
                Select("连衣裙2");
                _inDialog = dialog =>
                {
                    // the message box draws its text itself, so it is read from the box's fields
                    CloseTheBoxOver(dialog, shown => message = string.Join(" ", shown.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(shown)).ToArray()));
                };
                Drive(_view.EditItem, "btnOk", "tabControl1", "规格与库存", "txbWeight", "0.5", "txbPackageLength", "30", "txbPackageWidth", "20", "txbPackageHeight", "10");
            });
            Assert.Contains("未选择店铺", message);
        }

        [Fact]
        public void SavingGoodsLeftAtAFourthLevelThatOffersChoicesAsksForOne()
        {
            InEditorSetting(() =>
            {
                // 长裙 offers a fourth level, 雪纺长裙
                _service.GetCategory(new List<Sp_pddCategory> { new Sp_pddCategory { keys = 103, parentKey = 102, name = "雪纺长裙", remark = "TW", shopType = 0, modifyTime = DateTime.Now } }, 0, "TW", 0);
                OpenList();
                Select("连衣裙2");
                _inDialog = dialog =>
                {
                    // 请选择第四级类目 comes up and is closed
                    CloseTheBoxOver(dialog, null);
                };
                Drive(_view.EditItem, "btnOk", "tabControl1", "规格与库存", "txbWeight", "0.5", "txbPackageLength", "30", "txbPackageWidth", "20", "txbPackageHeight", "10");
            });
            // The seeded goods have no weight, so a weight other than 0.5 shows the save was
            // refused.
            Assert.NotEqual("0.5", Item("连衣裙2").weight);
        }

        [Fact]
        public void CancelLeavesTheUploadSettingsUnchanged()
        {
            // The thread count is preset to 3. Drive types 5 and presses cancel, and the stored
            // value must stay 3.
            _config["PddUpload/ThreadNum/threadNum"] = "3";
            OpenList();
            Assert.Equal("UploadSetView", Drive(() => Click("tsUploadSetBtn_Click"), "btnCancel", "txbThreadNum", "5"));
            Assert.Equal("3", _config["PddUpload/ThreadNum/threadNum"]);
        }

        [Fact]
        public void TheEditorShowsTheGoodsLocalPicturesAndSavesThemUnchanged()
        {
            // a catch stores its pictures as files named downloadPic\… in the program folder
            string folder = AppConfig.CurrentDomainDirectory + "downloadPic\\" + Guid.NewGuid().ToString("N") + "\\";
            string[] files = { folder + "main.png", folder + "1.png", folder + "2.png", folder + "2-en.png" };
            // Every picture is 33 by 22 pixels, so the sizes read from the editor show the local
            // files themselves were loaded.
            foreach (string file in files) using (Bitmap b = new Bitmap(33, 22)) b.Save(file, ImageFormat.Png);
            Sp_pddItem item = _service.GetSpItem(Item("连衣裙2").Id);
            item.Image_url = files[0];
            // Weight and package sizes are filled in advance, so only the picture page needs to be
            // visited before OK.
            item.weight = item.packageLength = item.packageWidth = item.packageHeight = "1";
            _service.SaveItem(item);
            // the second tile was translated and saved before
            _service.InsertImgList(new List<Sp_img> { new Sp_img { Itemid = item.Id, Url = files[1], Type = "1" }, new Sp_img { Itemid = item.Id, Url = files[2], UrlWatermark = files[3], Type = "1" } });
            Size[] shown = null;
            try
            {
                InEditorSetting(() =>
                {
                    OpenList();
                    Select("连衣裙2");
                    _inDialog = dialog =>
                    {
                        Control[] tiles = dialog.Controls.Find("flpLunbo", true).Single().Controls.Cast<Control>().ToArray();
                        // The second tile has a watermark URL, so its link reads 还原. Its handler
                        // is invoked with the link as sender.
                        LinkLabel restore = (LinkLabel)tiles[1].Controls.Find("linkTranslation", true).Single();
                        Assert.Equal("还原", restore.Text);
                        typeof(PicControl).GetMethod("linkTranslation_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tiles[1], new object[] { restore, null });
                        // The main picture box, then each tile's inner picBox, provide the image
                        // sizes compared below.
                        shown = new[] { dialog.Controls.Find("picBoxImg", true).Single(), tiles[0], tiles[1] }.Select(c => ((PictureBox)(c as PictureBox ?? c.Controls.Find("picBox", true).Single())).Image.Size).ToArray();
                    };
                    Assert.Equal("PDDItemView", Drive(_view.EditItem, "btnOk", "tabControl1", "图片管理"));
                });
            }
            finally
            {
                foreach (string file in files) File.Delete(file);
            }
            Assert.Equal(new[] { new Size(33, 22), new Size(33, 22), new Size(33, 22) }, shown);
            Assert.Equal(files[0], Item("连衣裙2").Image_url);
            IList<Sp_img> saved = _service.getImgByItemId(item.Id);
            // Both carousel pictures are saved with their original local paths, in tile order.
            Assert.Equal(new[] { files[1], files[2] }, saved.Select(i => i.Url).ToArray());
            // 还原 left the second tile as it was before its translation: the original alone
            Assert.Equal("", string.Concat(saved.Select(i => i.UrlWatermark)));
        }

        [Fact]
        public void BatchPropertyEditOfTwoGoodsSavesTheValueOnBoth()
        {
            string settings = AppConfig.CurrentDomainDirectory + AppConfig.ConfigFileName;
            // The server answers every request with one optional free-text attribute, 材质, with id
            // 100001.
            using (LocalServer server = new LocalServer((r, b) => "{\"attributes\":[{\"attribute_id\":100001,\"attribute_name\":\"材质\",\"is_mandatory\":false,"
                + "\"attribute_type\":\"STRING_TYPE\",\"input_type\":\"TEXT_FILED\",\"options\":[],\"values\":[]}]}"))
            {
                File.WriteAllText(settings, "<config><Tool><Shopee><ServerUrl>" + server.Url.TrimEnd('/') + "</ServerUrl></Shopee></Tool></config>");
                try
                {
                    OpenList();
                    Select("连衣裙1");
                    // The second row is added to the selection without clearing it, so the batch
                    // edit covers both goods.
                    _view.dgvOrderList.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["colProductName"].Value) == "连衣裙2").Selected = true;
                    Assert.Equal("BatchEditPropertyView", Drive(() => Click("tsBatchEditProperty_Click"), "btnOk", "txbProperty", "棉"));
                }
                finally
                {
                    File.Delete(settings);
                }
            }
            foreach (string title in new[] { "连衣裙1", "连衣裙2" })
            {
                // Each goods gets exactly one property, 材质 with the typed value 棉.
                Assert.Equal("材质=棉", _service.getPropertyByItemId(Item(title).Id).Select(p => p.Name_alias + "=" + p.Value).Single());
            }
        }

        [Fact]
        public void ACaughtGoodsStoredChoiceAttributeIsSelectedInTheEditorsControl()
        {
            // The combo-box attribute 风格 has two values: id 3 (Casual, 休闲) and id 4 (Elegant, 优雅).
            string style = "{\"response\":{\"attribute_list\":[{\"attribute_id\":100002,\"display_attribute_name\":\"风格\",\"is_mandatory\":false,\"input_type\":\"COMBO_BOX\","
                + "\"attribute_value_list\":[{\"value_id\":3,\"original_value_name\":\"Casual\",\"display_value_name\":\"休闲\"},{\"value_id\":4,\"original_value_name\":\"Elegant\",\"display_value_name\":\"优雅\"}]}]}}";
            ToolServer.Shopee = Fake<IAPIShopee>.Create(new Dictionary<string, Func<object[], object>> { { "get_Item", a => Fake<IAPIShopeeItem>.Create(new Dictionary<string, Func<object[], object>>
                { { "V21_Get_attributes", b => Newtonsoft.Json.JsonConvert.DeserializeObject<DorteZa.V2_Get_attributesResponse>(style) } }) } });
            // the catch into a global shop stores the category's attributes with their first value
            Sp_pddItem item = Item("连衣裙2");
            item.Warehouse = "TW-1";
            // The warehouse is set before SetCatAndProperty, which fetches the attributes through
            // the fake API and stores each attribute with its first value.
            _container.Resolve<ICommonPresenter>().SetCatAndProperty(item, 2, null);
            // the editor's control for the attribute, as PDDItemView builds it from the same answer
            DorteZa.V2_Get_attributesResponse_Three_Attribute_listItem attribute = Newtonsoft.Json.JsonConvert.DeserializeObject<DorteZa.V2_Get_attributesResponse>(style).Response.Attribute_list[0];
            Shopee.PDDZhuliItem.View.cmbPropertyControl control = new Shopee.PDDZhuliItem.View.cmbPropertyControl();
            control.Property = new DorteZa.AttributesItem { attribute_id = attribute.Attribute_id, attribute_name = attribute.Display_attribute_name, input_type = attribute.Input_type,
                values = attribute.Attribute_value_list.Select(v => new DorteZa.Attributes_options { Value_id = v.Value_id, Original_value_name = v.Original_value_name, Display_value_name = v.Display_value_name }).ToList() };
            control.InitCmb(1, "zh-hans");
            // Adding the control to the shown host gives its combo box a handle and binding
            // context before a value is set.
            _host.Controls.Add(control);
            _host.Show();
            control.SetPropertyValue(_service.getPropertyByItemId(item.Id).Single());
            // The value comes back as id*original:display, so "3*Casual:休闲" is the first value,
            // the one the catch stored.
            Assert.Equal("3*Casual:休闲", control.GetValue());
        }

        [Fact]
        public void BatchEditsOpenFromTheListAndSaveTheSelectedGoods()
        {
            OpenList();
            Select("连衣裙1");
            // Each dialog opens from its toolbar handler for the selected 连衣裙1: a 新款 prefix on the
            // name, a fixed price of 99, package sizes 30, 20 and 10, and an XL prefix on each
            // spec value.
            Assert.Equal("BatchEditNameView", Drive(() => Click("tsBatchEditGoodsName_Click"), "btnOk", "rdbADD", "", "txtPrefix", "新款"));
            Assert.Equal("BatchEditPriceView", Drive(() => Click("tsBatchEditGoodsPrice_Click"), "btnOk", "rdoNewPriceSold", "", "txtNewPriceSold", "99"));
            Assert.Equal("BatchEditPackageView", Drive(() => Click("tsBatchEditPackage_Click"), "btnOk", "txbPackageLength", "30", "txbPackageWidth", "20", "txbPackageHeight", "10"));
            Assert.Equal("BatchEditSpecNameView", Drive(() => Click("tsBatchEditGoodsSpec_Click"), "btnOk", "txtPrefix", "XL"));

            Sp_pddItem item = Item("新款连衣裙1");
            Assert.Equal("99", item.Market_price);
            Assert.Equal("30x20x10", item.packageLength + "x" + item.packageWidth + "x" + item.packageHeight);
            Assert.Equal(new[] { "颜色:XL红色", "颜色:XL白色" }, _service.getSkuByItemId(item.Id).Select(s => s.Spec).ToArray());
            // 连衣裙2 was not selected and keeps its name.
            Assert.Equal("连衣裙2", Item("连衣裙2").Goods_name);
            Assert.Contains("新款连衣裙1", Titles());
        }

        [Fact]
        public void BatchPriceFormulaOnAZeroSellingPriceStartsFromTheCostAtTheShopsRate()
        {
            _config["PddCatch/ExchangeRate/TW"] = "4";
            IList<Sp_sku> skus = _service.getSkuByItemId(Item("连衣裙1").Id);
            // A stored selling price of 0.00 makes the formula start from the cost at the shop's
            // rate.
            foreach (Sp_sku sku in skus) sku.Selling_price = "0.00";
            _service.SaveSkuList(skus);
            OpenList();
            Select("连衣裙1");
            Assert.Equal("BatchEditPriceView", Drive(() => Click("tsBatchEditGoodsPrice_Click"), "btnOk", "rdoExpressionSold", "", "txtOpeRandSold", "5"));
            // cost 10 and 12 at rate 4, plus 5
            Assert.Equal(new[] { 45m, 53m }, _service.getSkuByItemId(Item("连衣裙1").Id).Select(s => DataConvert.ToDecimal(s.Selling_price)).ToArray());
        }

        [Fact]
        public void BatchPriceFormulaThatFailsOnTheSecondGoodsLeavesTheFirstUnsavedAndTheNextPressStartsFromTheStoredPrices()
        {
            // the dialog gets 连衣裙2 first, whose minimum 100 - 5 passes; 3 - 5 on 连衣裙1 fails
            foreach (string title in new[] { "连衣裙1", "连衣裙2" })
            {
                Sp_pddItem item = Item(title);
                item.minSinglePrice = item.maxSinglePrice = title == "连衣裙2" ? "100" : "3";
                _service.SaveItem(item);
            }
            OpenList();
            Select("连衣裙1");
            _view.dgvOrderList.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["colProductName"].Value) == "连衣裙2").Selected = true;
            // The first press with "-" fails on 连衣裙1 (3 - 5) and leaves 连衣裙2 unsaved. Drive then
            // presses OK a second time with "+", giving 100 + 5 = 105 and 3 + 5 = 8.
            _inDialog = dialog =>
            {
                ((ComboBox)dialog.Controls.Find("cmbSingle", true).Single()).SelectedValue = "-";
                // the failure brings up 当前计算有误, which is closed
                CloseTheBoxOver(dialog, null);
                ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
                // This runs inside the dialog between the two presses, so it sees the database
                // before the second press.
                Assert.Equal("100", Item("连衣裙2").minSinglePrice);
                // a second press, + 5, starts from the stored prices
                ((ComboBox)dialog.Controls.Find("cmbSingle", true).Single()).SelectedValue = "+";
            };
            Assert.Equal("BatchEditPriceView", Drive(() => Click("tsBatchEditGoodsPrice_Click"), "btnOk", "rdoExpressionSingle", "", "txtOpeRandSingle", "5"));
            Assert.Equal("105", Item("连衣裙2").minSinglePrice);
            Assert.Equal("8", Item("连衣裙1").minSinglePrice);
        }

        [Fact]
        public void BatchSizeChartConfirmedWithoutAPictureKeepsTheGoodsSizeChart()
        {
            Sp_pddItem item = Item("连衣裙1");
            item.Hd_thumb_url = "https://cf.shopee.tw/file/size-chart-1";
            _service.SaveItem(item);
            OpenList();
            Select("连衣裙1");
            // No field is set, so OK is confirmed without a picture.
            Assert.Equal("BatchEditSizeChartView", Drive(() => Click("tsBatchEditSizeChart_Click"), "btnOk"));
            Assert.Equal("https://cf.shopee.tw/file/size-chart-1", Item("连衣裙1").Hd_thumb_url);
        }

        [Fact]
        public void BatchSpecNameSavesANameTypedByHandBesideTheFormattedOnes()
        {
            OpenList();
            Select("连衣裙1");
            // the user types the first row's new name and leaves the second to the prefix
            _inDialog = dialog => ((DataGridView)dialog.Controls.Find("dgvSellPro", true).Single()).Rows[0].Cells["编辑后"].Value = "酒红";
            Assert.Equal("BatchEditSpecNameView", Drive(() => Click("tsBatchEditGoodsSpec_Click"), "btnOk", "txtPrefix", "XL"));
            Assert.Equal(new[] { "颜色:酒红", "颜色:XL白色" }, _service.getSkuByItemId(Item("连衣裙1").Id).Select(s => s.Spec).ToArray());
        }

        [Fact]
        public void BatchCategoryLeftAtAFourthLevelThatOffersChoicesAsksForOne()
        {
            // 女装 > 连衣裙 > 短裙 offers a fourth level, 雪纺短裙
            _service.GetCategory(new List<Sp_pddCategory> { new Sp_pddCategory { keys = 100, parentKey = 0, name = "女装", remark = "TW", shopType = 0, modifyTime = DateTime.Now },
                new Sp_pddCategory { keys = 101, parentKey = 100, name = "连衣裙", remark = "TW", shopType = 0, modifyTime = DateTime.Now }, new Sp_pddCategory { keys = 104, parentKey = 101, name = "短裙", remark = "TW", shopType = 0, modifyTime = DateTime.Now },
                new Sp_pddCategory { keys = 105, parentKey = 104, name = "雪纺短裙", remark = "TW", shopType = 0, modifyTime = DateTime.Now } }, 0, "TW", 0);
            OpenList();
            Select("连衣裙1");
            _inDialog = dialog =>
            {
                // Shop 7 and the path 100 > 101 > 104 are chosen by SelectedValue, level by level.
                foreach (string[] level in new[] { new[] { "cmbShop", "7" }, new[] { "cmbSortFirst", "100" }, new[] { "cmbSortSecond", "101" }, new[] { "cmbSortThird", "104" } })
                {
                    ((ComboBox)dialog.Controls.Find(level[0], true).Single()).SelectedValue = level[1];
                }
                // 请选择第四级类目 comes up and is closed
                CloseTheBoxOver(dialog, null);
            };
            Assert.Equal("BatchEditShopAndCatView", Drive(() => Click("tsBatchEditGoodsCat_Click"), "btnOk"));
            // The refused save leaves the goods on their old third level, 长裙.
            Assert.Equal("长裙", Item("连衣裙1").Category_name3);
        }

        [Fact]
        public void GoodsSentByTheBrowserPluginAreListedAndHandedBackAsLinks()
        {
            // The posted body names seller01, so the current user is switched to that name and
            // restored in finally.
            string oldUser = Renrafen.ToolBox.Common.CurrentLoginUser.UserName;
            Renrafen.ToolBox.Common.CurrentLoginUser.UserName = "seller01";
            GetGoodsBrowserView view = new GetGoodsBrowserView();
            try
            {
                _inDialog = dialog =>
                {
                    // Content is a JSON string inside the JSON body, carrying goodsID 90001 and a
                    // name.
                    string body = "{\"UserName\":\"seller01\",\"Content\":\"{\\\"goodsID\\\":\\\"90001\\\",\\\"goods_name\\\":\\\"连衣裙\\\"}\"}";
                    // the dialog starts listening on its own thread when it loads
                    System.Threading.Thread post = new System.Threading.Thread(() =>
                    {
                        // The post is tried up to 20 times, 250 ms apart, because the dialog's
                        // local listener may not be up yet.
                        for (int i = 0; i < 20; i++)
                        {
                            try { using (System.Net.WebClient web = new System.Net.WebClient()) web.UploadData("http://localhost:9000/web/LinkAdd", System.Text.Encoding.UTF8.GetBytes(body)); return; }
                            catch (System.Net.WebException) { System.Threading.Thread.Sleep(250); }
                        }
                    });
                    // Messages are pumped while the post runs, because this code runs on the UI
                    // thread inside the dialog's loop.
                    post.Start();
                    while (post.IsAlive) Application.DoEvents();
                };
                Assert.Equal("GetGoodsBrowserView", Drive(() => view.ShowDialog(), "btnOk"));
            }
            finally
            {
                Renrafen.ToolBox.Common.CurrentLoginUser.UserName = oldUser;
            }
            // The link handed back is built from the posted goodsID 90001.
            Assert.Equal("https://mobile.yangkeduo.com/goods.html?goods_id=90001", view.CatchUrl.Trim());
        }
    }
}
