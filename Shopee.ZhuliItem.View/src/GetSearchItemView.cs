/*
 * Lets the user search goods by keyword, shows results page by page as clickable thumbnail tiles,
 * and collects chosen item links into a grid that the OK button joins into urlValue. SysId picks
 * the source: 100 is fetched here with a JSON POST on the UI thread, while the other values go
 * through OrderListPresenter on worker threads, and GetResponse parses the replies for 1, 7 and 26
 * into Sp_pddItem lists. Each parsed page is cached in _dicSpPddItem by page number, and after a
 * page is shown the next one is fetched in the background so paging forward can be served from the
 * cache. The shared response field is guarded by _responseLock, while the page counters are
 * written by both UI and worker threads. onlineKeyList mirrors the grid's OnlineKey cells so
 * adding the same link twice is ignored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ISSDK.Response;
using Newtonsoft.Json;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.Common;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 抓取商品
    /// </summary>
    public partial class GetSearchItemView : XtraForm
    {
        /// <summary>
        /// Latest presenter reply for the page being shown. The UI thread waits for it in search,
        /// and GetGoodsList swaps it temporarily while parsing a prefetched page, so read and write
        /// it under _responseLock.
        /// </summary>
        ISSDK.Response.ItemListQueryResponse response;
        private readonly object _responseLock = new object();
        /// <summary>
        /// Source selector read by search, GetResponse and GetLink: 100 takes the direct POST path,
        /// and 1, 7 and 26 each have their own parser and link format.
        /// </summary>
        public int SysId;
        /// <summary>
        /// Progress window created for each uncached fetch in search and closed there; worker
        /// threads reach it only through Invoke.
        /// </summary>
        private ProgressBarView _view;
        /// <summary>
        /// Points to SetTextMessage so UploadThreadCurrent can Invoke it on the thread that owns
        /// the progress window.
        /// </summary>
        private UpdateProgressBar updateProgress;
        /// <summary>
        /// Total item count from the last parsed reply; it drives _countPage.
        /// </summary>
        private int _totalCount;
        /// <summary>
        /// Item count shown in the status line: the page size once any page is cached, otherwise
        /// the first reply's item count.
        /// </summary>
        private int _pageNum;
        public IOrderListPresenter OrderListPresenter { get; set; }

        /// <summary>
        /// Newline-separated links from the grid, set by btnOk_Click just before the dialog closes
        /// with OK.
        /// </summary>
        public string urlValue { get; set; }

        /// <summary>
        /// 设置文本信息
        /// </summary>
        /// <param name="currentIndex"></param>
        /// <param name="info"></param>
        private delegate void UpdateProgressBar(int currentIndex, string info);

        /// <summary>
        /// Target of updateProgress; it touches _view directly, so it must run on the thread that
        /// owns the window, which is why the worker goes through Invoke.
        /// </summary>
        public void SetTextMessage(int currentIndex, string info)
        {
            _view.SetInfo(currentIndex, info);
        }

        public GetSearchItemView()
        {
            Icon = ToolServer.ToolBoxIcon;

            InitializeComponent();
        }

        /// <summary>
        /// Builds the grid columns before Shown triggers the first search, because the add handlers
        /// write cells by these column names.
        /// </summary>
        private void GetSearchItemView_Load(object sender, EventArgs e)
        {
            InitColumns();
        }

        /// <summary>
        /// Runs the first search once the form is displayed, using whatever the keyword box already
        /// holds.
        /// </summary>
        private void GetSearchItemView_Shown(object sender, EventArgs e)
        {
            search(1);
        }

        /// <summary>
        /// Columns are looked up by name elsewhere: Name, Detailurl, Delete and OnlineKey are
        /// filled by the add handlers, OnlineKey is the key used to free a link in onlineKeyList,
        /// and Delete takes the leftover width. Id and SysId are hidden and not filled in this
        /// file.
        /// </summary>
        private void InitColumns()
        {
            dgvSnatchItemList.Columns.Clear();
            //添加CheckBox列
            dgvSnatchItemList.AddCheckBoxColumn();

            dgvSnatchItemList.Columns.Add(new DataGridViewTextBoxColumn { Name = "Id", ValueType = typeof(Int32), HeaderText = "", Visible = false });
            dgvSnatchItemList.Columns.Add(new DataGridViewTextBoxColumn { Name = "SysId", ValueType = typeof(Int32), HeaderText = "", Visible = false });
            dgvSnatchItemList.Columns.Add(new DataGridViewLinkColumn { Name = "Name", ValueType = typeof(String), Width = 300, HeaderText = "商品名称", Visible = true});
            dgvSnatchItemList.Columns.Add(new DataGridViewLinkColumn { Name = "Detailurl", ValueType = typeof(String), Width = 300, HeaderText = "商品地址", Visible = true });
            dgvSnatchItemList.Columns.Add(new DataGridViewLinkColumn { Name = "Delete", HeaderText = "删除", Resizable = DataGridViewTriState.True, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, Visible = true });
            dgvSnatchItemList.Columns.Add(new DataGridViewTextBoxColumn { Name = "OnlineKey", ValueType = typeof(String), HeaderText = "", Visible = false });
        }

        /// <summary>
        /// Links already in the grid; checked before each add and trimmed when a row is deleted, so
        /// a removed link can be added again.
        /// </summary>
        private IList<string> onlineKeyList = new List<string>();

        /// <summary>
        /// Parsed items per page number. A page is stored only when its key is absent, and a new
        /// search replaces the whole dictionary so results for an old keyword are not reused.
        /// </summary>
        private Dictionary<int, IList<Sp_pddItem>> _dicSpPddItem = new Dictionary<int, IList<Sp_pddItem>>();

        /// <summary>
        /// Enter starts a fresh search from page 1, the same way as the search button.
        /// </summary>
        private void txbSearchValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _dicSpPddItem = new Dictionary<int, IList<Sp_pddItem>>();
                _currPage = 1;
                search(1);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            _dicSpPddItem = new Dictionary<int, IList<Sp_pddItem>>();
            _currPage = 1;
            search(1);
        }
        /// <summary>
        /// _countPage is recomputed from each reply's total; _pageSize is sent as the page size on
        /// the SysId 100 path and used for all page counts.
        /// </summary>
        int _currPage=1;
        int _countPage =1;
        int _pageSize =50;

        /// <summary>
        /// Shows one page. For SysId 100 the page at _currPage is fetched synchronously. For other
        /// sources a page cached under _currPage is redrawn from the cache; an uncached page is
        /// fetched on a worker while this thread waits, then drawn and cached.
        /// </summary>
        public void search(int page = 1)
        {
            if (SysId == 100)
            {
                GetGoodsListBy1688(true, _currPage);
                return;
            }
            // Cache hit: grid rows stay as they are, and only the thumbnails and status line are
            // rebuilt. An empty cached list leaves the previous thumbnails and status text on
            // screen.
            if (_dicSpPddItem.ContainsKey(_currPage))
            {
                IList<Sp_pddItem> list = _dicSpPddItem[_currPage];
                if (list != null && list.Count > 0)
                {
                    flpLunbo.Controls.Clear();
                    foreach (var item in list)
                    {
                        AddPicControl(item);
                    }
                    SortGridRowHeaderIndex(dgvSnatchItemList);
                    lblPageMessage.Text = string.Format("共{0}页{1}条商品信息,每页显示{2}条,当前第{3}页{4}条。", _countPage, _totalCount, _pageSize, _currPage, _pageNum);
                }
                // Starts fetching page + 1 in the background; if that page is already cached the
                // new parse is dropped, because GetResponse only adds absent keys.
                Thread next = new Thread(new ParameterizedThreadStart(UploadThreadNext)) { IsBackground = true };
                next.Start(page);
                return;
            }
            // A fresh progress window and delegate are set up before the worker starts, because
            // the worker calls _view.Invoke right away.
            _view = new ProgressBarView(1);
            _view.Show();
            updateProgress = SetTextMessage;
            btnNext.Enabled = false;
            Thread m = new Thread(() => UploadThreadCurrent(page));
            m.Start();

            // Application.DoEvents keeps this thread pumping messages; the worker's Control.Invoke
            // blocks until this thread processes it, so a plain blocking wait would stall both.
            // The loop ends only when the worker has finished and response is non-null.
            while (m.IsAlive || response==null)
            {
                Application.DoEvents();
            }

            btnNext.Enabled = false;

            // Read under the lock because a prefetch thread started for an earlier page may be
            // swapping response inside GetGoodsList.
            lock (_responseLock)
            {
                if (response!=null && response.itemList.Count > 0)
                {
                    _totalCount = response.totalCount;
                    // Ceiling division: 120 items at 50 per page gives 120 / 50 = 2 with remainder
                    // 20, so _countPage becomes 3.
                    _countPage = _totalCount / _pageSize;
                    if (_totalCount % _pageSize > 0)
                    {
                        _countPage++;
                    }
                    if (_dicSpPddItem != null && _dicSpPddItem.Count > 0)
                    {
                        _pageNum = _pageSize;
                    }
                    else
                    {
                        _pageNum = response.itemList.Count;
                    }
                    lblPageMessage.Text = string.Format("共{0}页{1}条商品信息,每页显示{2}条,当前第{3}页{4}条。", _countPage, _totalCount, _pageSize, _currPage, _pageNum);
                    // With isAddPic true, GetResponse clears and redraws the thumbnails from
                    // response and caches this page; the progress window is closed only after
                    // that.
                    GetResponse(true, page);
                    _view.Close();
                    // Next stays disabled for a single page; with more pages it is enabled and
                    // page + 1 is fetched in the background.
                    if (_countPage > 1)
                    {
                        btnNext.Enabled = true;
                        Thread m1 = new Thread(new ParameterizedThreadStart(UploadThreadNext)) { IsBackground = true };
                        m1.Start(page);
                    }
                }
                else
                {
                    // No items: thumbnails and the status line are cleared, but rows already in
                    // the grid are kept.
                    _view.Close();
                    flpLunbo.Controls.Clear();
                    lblPageMessage.Text = string.Empty;
                }
            }
        }
        /// <summary>
        /// Fetches one page for SysId 100 on the calling thread, turns each offer that has an image
        /// into an Sp_pddItem, optionally redraws the thumbnails, and caches the list under page if
        /// that key is absent. Any exception is swallowed, leaving the counters and tiles as the
        /// failing step left them.
        /// </summary>
        public void GetGoodsListBy1688(bool isAddPic, int page)
        {
            IList<Sp_pddItem> dataList = new List<Sp_pddItem>();
            // The body is built by concatenation: size, page and the trimmed keyword become the
            // three fields of one JSON object, with the keyword inserted as typed.
            string postData = "{\"size\":" + _pageSize + ",\"page\":" + page + ",\"keyWord\":\"" + txbSearchValue.Text.Trim() + "\"}";
            string str = "";
            try
            {
                // Up to three attempts, one second apart, stop at the first non-empty reply
                // containing the success text; after three failures the last reply is still
                // parsed.
                for (int i = 0; i < 3; i++)
                {
                    str = PostDataFunc.PostDate("http://api.example/offer/list.json", postData, "");
                    if (!string.IsNullOrEmpty(str) && str.Contains("成功"))
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                }
                // If the reply is empty or cannot be parsed, the resulting exception is caught
                // below and nothing is cached.
                JSONGoods1688 jsonObj = JsonConvert.DeserializeObject<JSONGoods1688>(str);
                if (jsonObj.data != null && jsonObj.data.datalist != null)
                {
                    _totalCount = jsonObj.data.total;
                    _countPage = _totalCount / _pageSize;
                    if (_totalCount % _pageSize > 0)
                    {
                        _countPage++;
                    }

                    if (_dicSpPddItem != null && _dicSpPddItem.Count > 0)
                    {
                        _pageNum = _pageSize;
                    }
                    else
                    {
                        _pageNum = jsonObj.data.datalist.Count;
                    }

                    lblPageMessage.Text = string.Format("共{0}页{1}条商品信息,每页显示{2}条,当前第{3}页{4}条。", _countPage, _totalCount, _pageSize, _currPage, _pageNum);
                    if (isAddPic)
                    {
                        flpLunbo.Controls.Clear();
                    }
                    foreach (DatalistItem1688 dataListItem in jsonObj.data.datalist)
                    {
                        // Offers without an image URL are left out of both the tiles and the
                        // cached list.
                        if (!string.IsNullOrEmpty(dataListItem.imgUrl))
                        {
                            DatalistItem1688 item = dataListItem;
                            Sp_pddItem newItem = new Sp_pddItem();
                            newItem.out_goods_sn = item.offerId;
                            newItem.Goods_name = item.title;
                            newItem.minSinglePrice = DataConvert.ToString(item.price);
                            newItem.Thumb_url = item.imgUrl;
                            newItem.Buy_limit = item.saleQuantity.ToString();
                            dataList.Add(newItem);
                            if (isAddPic)
                            {
                                AddPicControl(newItem);
                            }
                        }
                    }
                    // An existing cache entry for this page is kept over the new list.
                    if (!_dicSpPddItem.ContainsKey(page))
                    {
                        _dicSpPddItem.Add(page, dataList);
                    }
                }
            }
            catch (Exception)
            {
            }


        }

        /// <summary>
        /// Prefetch worker: obj is the page just shown, so it fetches obj + 1 and lets GetGoodsList
        /// cache it; the returned reply is discarded. A page of 0 or less fetches nothing.
        /// </summary>
        private void UploadThreadNext(object obj)
        {
            int iNextPage = DataConvert.ToInt(obj);
            if (iNextPage > 0)
            {
                GetGoodsList(iNextPage + 1);
            }
        }
        /// <summary>
        /// Worker for the shown page: reports progress through _view.Invoke, fetches, then
        /// publishes the reply to response under the lock, which is what lets the wait loop in
        /// search end.
        /// </summary>
        private void UploadThreadCurrent(object obj)
        {
            int iPage = DataConvert.ToInt(obj);
            if (iPage > 0)
            {
                _view.Invoke(updateProgress, 1, "正在加载中...");
                ISSDK.Response.ItemListQueryResponse current = GetGoodsList(iPage);
                lock (_responseLock)
                {
                    response = current;
                }
                _view.Invoke(updateProgress, 1, "加载完成");
            }
        }

        /// <summary>
        /// GetGoodsList runs on worker threads, so the keyword is read on the UI thread through
        /// Invoke; the re-entrant call arrives here with InvokeRequired false.
        /// </summary>
        private string GetSearchKeyword()
        {
            if (txbSearchValue.InvokeRequired)
            {
                return (string)txbSearchValue.Invoke(new Func<string>(GetSearchKeyword));
            }
            return txbSearchValue.Text.Trim();
        }

        /// <summary>
        /// Runs on worker threads. It only parses into the cache and never adds thumbnails; it also
        /// overwrites the page counters, and holds the shared response field only while it parses.
        /// </summary>
        public ISSDK.Response.ItemListQueryResponse GetGoodsList(int page = 1)
        {
            // The presenter call runs outside the lock, so a slow fetch does not hold up the UI
            // thread's read of response.
            ISSDK.Response.ItemListQueryResponse result = OrderListPresenter.GetItemStoreByQuaroVo(GetSearchKeyword(), SysId, page);
            // GetResponse parses from the shared field, so result is placed there for the parse
            // and the earlier value is put back afterwards. C# locks are re-entrant, so the lock
            // GetResponse takes again succeeds on this thread.
            lock (_responseLock)
            {
                ISSDK.Response.ItemListQueryResponse shown = response;
                response = result;
                // A reply with a total of 0 is not parsed and leaves no cache entry for its page.
                if (response.totalCount > 0)
                {
                    _totalCount = response.totalCount;
                    _countPage = _totalCount / _pageSize;
                    if (_totalCount % _pageSize > 0)
                    {
                        _countPage++;
                    }
                    if (_dicSpPddItem != null && _dicSpPddItem.Count > 0)
                    {
                        _pageNum = _pageSize;
                    }
                    else
                    {
                        _pageNum = response.itemList.Count;
                    }

                    GetResponse(false, page);
                }
                response = shown;
            }
            return result;
        }

        /// <summary>
        /// Converts response.itemList into Sp_pddItem values according to SysId, adding a tile for
        /// each when isAddPic is true, and caches the list under page if absent. Both callers here
        /// hold _responseLock while calling it. A null or empty response, or a SysId without a
        /// branch, still caches an empty list for the page.
        /// </summary>
        private void GetResponse(bool isAddPic, int page)
        {
            IList<Sp_pddItem> dataList = new List<Sp_pddItem>();
            if (response!=null && response.itemList.Count > 0)
            {
                if (isAddPic)
                {
                    flpLunbo.Controls.Clear();
                }
                // Each ItemBaseInfo is a JSON document; entries without Data or Item are skipped
                // and not cached.
                if (SysId == 1) //淘宝
                {
                    foreach (ItemInfo itemInfo in response.itemList)
                    {
                        string str = itemInfo.ItemBaseInfo;
                        JSONTB jsonTB = JsonConvert.DeserializeObject<JSONTB>(str);
                        if (jsonTB != null && jsonTB.Data != null && jsonTB.Data.Item != null)
                        {
                            TB_Item infoItem = jsonTB.Data.Item;
                            Sp_pddItem newItem = new Sp_pddItem();
                            newItem.out_goods_sn = infoItem.ItemId;

                            newItem.Goods_name = infoItem.Title;
                            if (infoItem.Images != null && infoItem.Images.Count > 0)
                            {
                                // Protocol-relative image paths get an http: prefix so the tile
                                // can load them.
                                if (infoItem.Images[0].StartsWith("//"))
                                {
                                    newItem.Thumb_url = "http:" + infoItem.Images[0];
                                }
                                else
                                {
                                    newItem.Thumb_url = infoItem.Images[0];
                                }
                            }
                            // Sales count and price are scraped as text from the first ApiStack
                            // value; a key is used only when IndexOf returns a position above 0.
                            if (jsonTB.Data.ApiStack != null && jsonTB.Data.ApiStack.Count > 0)
                            {
                                int index = jsonTB.Data.ApiStack[0].Value.IndexOf("vagueSellCount");
                                if (index > 0)
                                {
                                    string wantBuy = jsonTB.Data.ApiStack[0].Value.Substring(index);
                                    // Captures the text after the key and colon up to the next
                                    // ',', '|' or '}' and strips quotes; a tail starting
                                    // "vagueSellCount":"2000+", gives 2000+. If that pattern
                                    // fails, sellCount is tried in the same tail.
                                    Match tbPriceMatch = Regex.Match(wantBuy, "vagueSellCount[\"]?[:](.*?)[,|}]", RegexOptions.Singleline);
                                    if (tbPriceMatch.Success)
                                    {
                                        newItem.Buy_limit = tbPriceMatch.Result("$1").Trim('\"');
                                    }
                                    else
                                    {
                                        tbPriceMatch = Regex.Match(wantBuy, "sellCount[\"]?[:](.*?)[,|}]", RegexOptions.Singleline);
                                        if (tbPriceMatch.Success)
                                        {
                                            newItem.Buy_limit = tbPriceMatch.Result("$1").Trim('\"');
                                        }
                                    }
                                }


                                int index2 = jsonTB.Data.ApiStack[0].Value.IndexOf("transmitPrice");
                                if (index2 > 0)
                                {
                                    string tbPriceBase = jsonTB.Data.ApiStack[0].Value.Substring(index2);

                                    // priceText is searched only from transmitPrice onward, so an
                                    // earlier priceText in the value is not used.
                                    Match tbPriceMatch = Regex.Match(tbPriceBase, "priceText[\"]?[:](.*?)[,|}]", RegexOptions.Singleline);
                                    if (tbPriceMatch.Success)
                                    {
                                        newItem.minSinglePrice = tbPriceMatch.Result("$1").Trim('\"');
                                    }
                                }
                            }
                            dataList.Add(newItem);
                            if (isAddPic)
                            {
                                AddPicControl(newItem);
                            }
                        }

                    }
                }
                else if (SysId == 7)
                {
                    foreach (ItemInfo itemInfo in response.itemList)
                    {
                        string itembaseInfo = itemInfo.ItemBaseInfo;
                        JSONGoodsALi jsonTB = JsonConvert.DeserializeObject<JSONGoodsALi>(itembaseInfo);
                        if (jsonTB != null)
                        {
                            JSONGoodsALi infoItem = jsonTB;
                            Sp_pddItem newItem = new Sp_pddItem();
                            newItem.out_goods_sn = infoItem.ProductID;

                            newItem.Goods_name = infoItem.Subject;
                            // With several ranges the text is the last price, a dash, then the
                            // first price, so ranges 10 then 8 give 8-10. One range gives its
                            // price alone; none leaves the price unset.
                            if (infoItem.SaleInfo.PriceRanges.Count > 1)
                                newItem.minSinglePrice = infoItem.SaleInfo.PriceRanges[infoItem.SaleInfo.PriceRanges.Count - 1].Price + "-" + infoItem.SaleInfo.PriceRanges[0].Price;
                            else if (infoItem.SaleInfo.PriceRanges.Count > 0)
                            {
                                newItem.minSinglePrice = infoItem.SaleInfo.PriceRanges[0].Price;
                            }
                            // The first image path is appended to a fixed image host to form the
                            // thumbnail URL.
                            if (infoItem.Image.Images != null && infoItem.Image.Images.Count > 0)
                            {
                                string str = infoItem.Description;
                                str = str.Contains("cbu01.alicdn.com") ? infoItem.Image.Images[0] : infoItem.Image.Images[0];
                                newItem.Thumb_url = "https://cbu01.alicdn.com/" + str;
                            }
                            dataList.Add(newItem);
                            if (isAddPic)
                            {
                                AddPicControl(newItem);
                            }
                        }

                    }
                }
                else if (SysId == 26)
                {
                    foreach (ItemInfo productModel in response.itemList)
                    {
                        string itembaseInfo = productModel.ItemBaseInfo;
                        itembaseInfo = itembaseInfo.Replace("9223372036854776000", "123456");
                        JSONGoodsPDD jsonTB = JsonConvert.DeserializeObject<JSONGoodsPDD>(itembaseInfo);
                        if (jsonTB != null && jsonTB.store != null && jsonTB.store.initDataObj != null
                               && jsonTB.store.initDataObj.goods != null)
                        {
                            // Goods without a thumbnail are skipped entirely, so they get neither
                            // a tile nor a cache entry.
                            if (string.IsNullOrEmpty(jsonTB.store.initDataObj.goods.thumbUrl))
                            {
                                continue;
                            }

                            Goods infoItem = jsonTB.store.initDataObj.goods;
                            Sp_pddItem newItem = new Sp_pddItem();
                            newItem.out_goods_sn = infoItem.goodsID;
                            newItem.Goods_name = infoItem.goodsName;
                            newItem.minSinglePrice = infoItem.minNormalPrice;
                            newItem.Thumb_url = infoItem.thumbUrl;
                            newItem.Buy_limit = infoItem.sideSalesTip;

                            dataList.Add(newItem);
                            if (isAddPic)
                            {
                                AddPicControl(newItem);
                            }

                        }
                    }
                }
            }
            // Taken again because worker and UI threads both add pages; the first list stored for
            // a page is kept.
            lock (_responseLock)
            {
                if (!_dicSpPddItem.ContainsKey(page))
                {
                    _dicSpPddItem.Add(page, dataList);
                }
            }
        }

        /// <summary>
        /// Every item gets a tile and a click handler, but SetImg runs only when there is a
        /// thumbnail, so an item without one gets an unfilled tile.
        /// </summary>
        private void AddPicControl(Sp_pddItem newItem)
        {
            PicGoodsControl pic = new PicGoodsControl();
            if (!string.IsNullOrEmpty(newItem.Thumb_url))
            {
                pic.SetImg(newItem.Thumb_url, newItem.minSinglePrice, newItem.Buy_limit, newItem.Goods_name, GetLink(newItem));
            }
            pic.UserControlpicClicked += picBoxAdd_Click;
            flpLunbo.Controls.Add(pic);
        }

        /// <summary>
        /// Builds the product page link from out_goods_sn per SysId, with 7 and 100 sharing one
        /// format; any other SysId returns an empty string. The same string is the grid's duplicate
        /// key.
        /// </summary>
        public string GetLink(Sp_pddItem newItem)
        {
            string str = "";
            if (SysId == 1)
            {
                str = "https://item.taobao.com/item.htm?id=" + newItem.out_goods_sn;
            }
            else if (SysId == 7 || SysId == 100)
            {
                str = string.Format("https://detail.1688.com/offer/{0}.html", newItem.out_goods_sn);
            }
            else if (SysId == 26)
            {
                str = "http://mobile.yangkeduo.com/goods.html?goods_id=" + newItem.out_goods_sn;
            }
            return str;
        }

        /// <summary>
        /// Adds every cached item of the current page to the grid, so it does nothing for a page
        /// not yet in _dicSpPddItem.
        /// </summary>
        private void lnkChoiceAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_dicSpPddItem.ContainsKey(_currPage))
            {
                IList<Sp_pddItem> dataList = _dicSpPddItem[_currPage];
                if (dataList != null && dataList.Count > 0)
                {
                    foreach (Sp_pddItem item in dataList)
                    {
                        string url = GetLink(item);
                        string goodsName = item.Goods_name;
                        // Skips a link that is already listed and goes on with the items after it on
                        // the page.
                        if (onlineKeyList.Contains(url))
                        {
                            continue;
                        }
                        onlineKeyList.Add(url);

                        int i = dgvSnatchItemList.Rows.Add();
                        DataGridViewRow node = dgvSnatchItemList.Rows[i];
                        node.Cells["Name"].Value = goodsName;
                        node.Cells["Delete"].Value = "删除";
                        node.Cells["OnlineKey"].Value = url;
                        node.Cells["Detailurl"].Value = url;
                    }
                    SortGridRowHeaderIndex(dgvSnatchItemList);
                }
            }
        }

        /// <summary>
        /// Handles a click relayed from a tile. The sender must be a PictureBox whose Tag text
        /// holds pieces joined by '-': the first piece becomes the link and the last the name, so a
        /// Tag of a-b-c gives link a and name c. An empty Tag does nothing; a one-piece Tag leaves
        /// link and name empty.
        /// </summary>
        private void picBoxAdd_Click(object sender, EventArgs e)
        {
            PictureBox p = sender as PictureBox;
            if (p != null)
            {
                string url = "";
                string goodsName = "";
                string cVal = DataConvert.ToString(p.Tag);
                if (!string.IsNullOrEmpty(cVal))
                {
                    var values = cVal.Split('-');
                    if (values.Length >= 2)
                    {
                        url = values[0];
                        goodsName = values[values.Length - 1];
                    }
                }
                else 
                {
                    return;
                }

                // Duplicate links are ignored here, in the same way as in
                // lnkChoiceAll_LinkClicked.
                if (onlineKeyList.Contains(url))
                {
                    return;
                }
                onlineKeyList.Add(url);

                int i = dgvSnatchItemList.Rows.Add();
                DataGridViewRow node = dgvSnatchItemList.Rows[i];
                node.Cells["Name"].Value = goodsName;
                node.Cells["Delete"].Value = "删除";
                node.Cells["OnlineKey"].Value = url;
                node.Cells["Detailurl"].Value = url;
                SortGridRowHeaderIndex(dgvSnatchItemList);
            }
        }


        /// <summary>
        /// Only a press in the Delete column removes a row and frees its link in onlineKeyList;
        /// negative indexes from header presses are ignored. Row numbers are refreshed after any
        /// cell press.
        /// </summary>
        private void dgvSnatchItemList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            if (dgvSnatchItemList.Columns[e.ColumnIndex].Name == "Delete")
            {
                string onlinekey = Renrafen.CommonUtil.DataConvert.ToString(dgvSnatchItemList.Rows[e.RowIndex].Cells["OnlineKey"].Value);
                dgvSnatchItemList.Rows.Remove(dgvSnatchItemList.Rows[e.RowIndex]);

                if (onlineKeyList.Contains(onlinekey))
                {
                    onlineKeyList.Remove(onlinekey);
                }
            }
            SortGridRowHeaderIndex(dgvSnatchItemList);
        }

        /// <summary>
        /// After confirmation, removes every selected row and frees its link so it can be added
        /// again.
        /// </summary>
        private void lnkDeleteItem_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult isDelete = DevExpress.XtraEditors.XtraMessageBox.Show("您确定删除选中的商品吗？", "抓取商品提示", MessageBoxButtons.OKCancel);
            if (isDelete.Equals(DialogResult.OK))
            {
                foreach (DataGridViewRow r in dgvSnatchItemList.SelectedRows)
                {
                    string onlinekey = Renrafen.CommonUtil.DataConvert.ToString(r.Cells["OnlineKey"].Value);
                    dgvSnatchItemList.Rows.Remove(r);

                    if (onlineKeyList.Contains(onlinekey))
                    {
                        onlineKeyList.Remove(onlinekey);
                    }
                    r.Dispose();
                }
                SortGridRowHeaderIndex(dgvSnatchItemList);
            }
        }
        /// <summary>
        /// Writes 1-based numbers into the headers of visible rows only, so hidden rows leave no
        /// gap: with rows 1 and 3 visible and row 2 hidden, the headers read 1 and 2.
        /// </summary>
        private void SortGridRowHeaderIndex(DataGridView dgvGrid)  //序号排序
        {
            int index = 1;
            for (int i = 0; i < dgvGrid.Rows.Count; i++)
            {
                if (dgvGrid.Rows[i].Visible)
                {
                    dgvGrid.Rows[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dgvGrid.Rows[i].HeaderCell.Value = index.ToString();
                    index++;
                }
            }
        }

        /// <summary>
        /// Joins the Detailurl of each grid row into urlValue, each followed by
        /// Environment.NewLine, adding http: to protocol-relative links. An empty grid yields an
        /// empty string and the dialog still closes with OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string val = "";
            foreach (DataGridViewRow r in dgvSnatchItemList.Rows)
            {
                string tmpVal = r.Cells["Detailurl"].Value.ToString();
                if (tmpVal.StartsWith("//"))
                {
                    tmpVal = "http:" + tmpVal;
                }
                val = val + tmpVal + Environment.NewLine;
            }
            urlValue = val;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Steps back one page, stopping at 1, and sets Prev and Next from the new position before
        /// calling search. Afterwards _pageNum is taken from the cached list for that page when one
        /// exists; otherwise the earlier value stays.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (_currPage <= 1)
            {
                if (_countPage <= 1)
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = true;
                }
                _currPage = 1;
            }
            else
            {
                _currPage--;
                if (_countPage <= 1)
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = true;
                    if (_currPage < _countPage)
                    {
                        btnNext.Enabled = true;
                    }
                }
            }
            search(_currPage);
            _pageNum = _dicSpPddItem.ContainsKey(_currPage) ? _dicSpPddItem[_currPage].Count : _pageNum;
            txtPage.Text = String.Empty;
            lblPageMessage.Text = string.Format("共{0}页{1}条商品信息,每页显示{2}条,当前第{3}页{4}条。", _countPage, _totalCount, _pageSize, _currPage, _pageNum);
        }

        /// <summary>
        /// Mirrors btnPrev_Click going forward: on or past the last page the position is pinned to
        /// _countPage, and with a single page it does not change.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (_currPage >= _countPage)
            {
                if (_countPage <= 1)
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = true;
                    btnNext.Enabled = false;
                }
                _currPage = _countPage;
            }
            else
            {
                if (_countPage <= 1)
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = false;
                }
                else
                {
                    _currPage++;
                    btnPrev.Enabled = true;
                    if (_currPage < _countPage)
                    {
                        btnNext.Enabled = true;
                    }
                }
            }
            search(_currPage);
            _pageNum = _dicSpPddItem.ContainsKey(_currPage) ? _dicSpPddItem[_currPage].Count : _pageNum;
            txtPage.Text = String.Empty;
            lblPageMessage.Text = string.Format("共{0}页{1}条商品信息,每页显示{2}条,当前第{3}页{4}条。", _countPage, _totalCount, _pageSize, _currPage, _pageNum);
        }

        /// <summary>
        /// Jumps to the typed page, clamped to the range 1 to _countPage; typing 7 with 5 pages
        /// shows page 5 and disables Next. Unlike Prev and Next, the typed text is left in the box.
        /// </summary>
        private void btnturn_Click(object sender, EventArgs e)
        {
            _currPage = DataConvert.ToInt(this.txtPage.Text);
            if (_currPage <= 1)
            {
                if (_countPage <= 1)
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = true;
                }
                _currPage = 1;
            }
            else if (_currPage >= _countPage)
            {
                if (_countPage <= 1)
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = true;
                    btnNext.Enabled = false;
                }
                _currPage = _countPage;
            }
            else
            {
                if (_countPage <= 1)
                {
                    btnPrev.Enabled = false;
                    btnNext.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = true;
                    btnNext.Enabled = true;
                }
            }
            search(_currPage);
            _pageNum = _dicSpPddItem.ContainsKey(_currPage) ? _dicSpPddItem[_currPage].Count : _pageNum;
            lblPageMessage.Text = string.Format("共{0}页{1}条商品信息,每页显示{2}条,当前第{3}页{4}条。", _countPage, _totalCount, _pageSize, _currPage, _pageNum);
        }
        /// <summary>
        /// Lets only digits and backspace (8) into the box; Enter (13) and space (32) start the
        /// jump, and space is also kept out of the text because it is not a digit.
        /// </summary>
        private void txtPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13 || e.KeyChar == 32)
            {
                btnturn_Click(null, null);
            }
        }

        
    }
}
