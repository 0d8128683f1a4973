/*
 * Collects a shop's item listings page by page on background threads and reports everything
 * through events. DoCatch stores the request in fields and starts MainThread. MainThread checks
 * the URL and start page, then queries page 1 to learn the page count. It trims the page list by
 * the chosen EnumTaoShopSearchModel, shuffles it, and hands each page to TaoCatch or TmallCatch on
 * its own thread. The thread counter caps concurrent page threads at two, and the index counter
 * drives progress reports. Every event is raised on these background threads, not on the caller's
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web;
using CatchUtil.RenrafenAPI;
using CatchUtil.Entity;

namespace CatchUtil
{
    /// <summary>
    /// Selects which pages MainThread keeps from 1..pageCount; _startPage acts as a count in Before
    /// and After and as a lower bound in Range.
    /// </summary>
    public enum EnumTaoShopSearchModel
    {
        /// <summary>
        /// Every page from 1 to pageCount.
        /// </summary>
        All,
        /// <summary>
        /// The first _startPage pages, e.g. 10 pages with _startPage 3 gives 1, 2, 3.
        /// </summary>
        Before,
        /// <summary>
        /// The last _startPage pages, e.g. 10 pages with _startPage 3 gives 8, 9, 10.
        /// </summary>
        After,
        /// <summary>
        /// Pages from _startPage to _endPage inclusive, e.g. 3 and 5 give 3, 4, 5.
        /// </summary>
        Range
    }

    public class TaoShopSearch
    {
        /// <summary>
        /// Request settings written by DoCatch and read by MainThread; page threads work from their
        /// own SearchPrams copy, not from these fields.
        /// </summary>
        string _shopUrl;
        int _startPage;
        int _endPage;
        EnumFun _fun;
        string _toolShopId;
        EnumTaoShopSearchModel _taoShopSearchModel;
        #region 回调事件

        /// <summary>
        /// 搜索初始化回调事件
        /// </summary>
        public event GateCatchInit CatchInitEvent;
        /// <summary>
        /// 采集发生错误回调事件
        /// </summary>
        public event GateCatchFail CatchFailEvent;
        /// <summary>
        /// 采集进度回调
        /// </summary>
        public event GateCatchExecute CatchExecuteEvent;
        /// <summary>
        /// 采集没有异常的回调
        /// </summary>  
        public event GateCatchSuccess CatchSuccessEvent;
        /// <summary>
        /// 采集结束回调
        /// </summary>
        public event GateCatchComplete CatchCompleteEvent;
        

        #endregion

        /// <summary>
        /// Both lock objects must exist before any counter method runs, since each counter method
        /// locks on one of them.
        /// </summary>
        public TaoShopSearch()
        {
            _TaoIndexLock = new object();
            _TaoObjectLock = new object();
        }

        /// <summary>
        /// 淘宝搜索初始化回掉方法
        /// </summary>
        public delegate void GateCatchInit();
        /// <summary>
        /// 淘宝搜索错误回调方法
        /// </summary>
        /// <param name="errMsg">错误消息</param>
        public delegate void GateCatchFail(string errMsg);

        /// <summary>
        /// 淘宝搜索进度回调方法
        /// </summary>
        /// <param name="index">进度</param>
        public delegate void GateCatchExecute(int index, int totalPage);
        /// <summary>
        /// 一页淘宝搜索成功回调方法
        /// </summary>
        /// <param name="items">当页抓取到的淘宝商品</param>
        public delegate void GateCatchSuccess(List<ShopItems_Item_Entity> items);

        /// <summary>
        /// 淘宝搜索中止回调方法.
        /// </summary>
        public delegate void GateCatchComplete();

        /// <summary>
        /// 乱序插入指定集合，返回新集合
        /// </summary>
        /// <param name="TList">输入集合</param>
        /// <returns>输出集合</returns>
        private static List<int> DisorderItems(List<Int32> TList)
        {
            List<Int32> newItemList = new List<Int32>();
            Random rd = new Random();
            foreach (var item in TList)
            {
                // Each value goes to a random index below the current count, and Next(0) gives 0
                // for the first; e.g. [1,2,3] yields [3,2,1] or [2,3,1].
                newItemList.Insert(rd.Next(newItemList.Count), item);
            }

            return newItemList;
        }

        #region 入口

        /// <summary>
        /// 执行淘宝搜索
        /// </summary>
        public void DoCatch(string shopUrl, EnumTaoShopSearchModel taoShopSearchModel, int startPage, int endPage, EnumFun fun, string shopId)
        {
            _shopUrl = shopUrl;
            _startPage = startPage;
            _endPage = endPage;
            _fun = fun;
            _toolShopId = shopId;
            _taoShopSearchModel = taoShopSearchModel;

            // Returns at once, so results, failures and completion arrive only through the events;
            // as a background thread it does not keep the process alive.
            Thread mainThread = new Thread(MainThread);
            mainThread.IsBackground = true;
            mainThread.Start();
        }
        #endregion

        #region 线程同步         
        /// <summary>
        /// _TaoTotalCount is the number of pages scheduled, _TaoIndexCount the pages finished, and
        /// _TaoThreadCount the page threads started but not yet finished.
        /// </summary>
        private int _TaoTotalCount = 0;
        private int _TaoIndexCount = 0;
        public object _TaoIndexLock;
        private object _TaoObjectLock;
        private int _TaoThreadCount = 0;

        #endregion

        #region 其他方法与函数
        /// <summary>
        /// 淘宝线程数控制  初始化
        /// </summary>
        private void TaoIndexInit()
        {
            lock (_TaoIndexLock)
            {
                _TaoIndexCount = 0;
            }
        }

        /// <summary>
        /// 抓取当前淘宝搜索索引+1
        /// </summary>
        public void TaoIndexAdd()
        {
            lock (_TaoIndexLock)
            {
                _TaoIndexCount++;

                if (CatchExecuteEvent != null)
                {
                    // Reports one ahead of the finished count, capped at the total: with 5 pages
                    // the first finish reports 2 of 5, and the fifth reports 5 of 5 rather than 6.
                    int index = _TaoIndexCount + 1;
                    CatchExecuteEvent(index > _TaoTotalCount ? _TaoTotalCount : index, _TaoTotalCount);
                }
            }

        }

        /// <summary>
        /// 返回淘宝抓取到页数
        /// </summary>
        /// <returns></returns>
        public int TaoIndexCount()
        {
            lock (_TaoObjectLock)
            {
                return _TaoIndexCount;
            }
        }

        /// <summary>
        /// 淘宝搜索线程数量 初始化
        /// </summary>
        private void TaoIntialThread()
        {
            lock (_TaoObjectLock)
            {
                _TaoThreadCount = 0;
            }
        }

        /// <summary>
        /// 淘宝搜索线程数量 增加
        /// </summary>
        private void TaoAddThread()
        {
            lock (_TaoObjectLock)
            {
                _TaoThreadCount++;
            }
        }

        /// <summary>
        /// 当前淘宝搜索线程数量
        /// </summary>
        private int TaoThreadCount
        {
            get
            {
                lock (_TaoObjectLock)
                {
                    return _TaoThreadCount;
                }
            }

        }

        /// <summary>
        /// 淘宝搜索线程数量 减去
        /// </summary>
        private void TaoRemoveThread()
        {
            lock (_TaoObjectLock)
            {
                _TaoThreadCount -= 1;
                // Clamps at zero so extra removals never leave a negative count for MainThread's
                // wait loops.
                if (_TaoThreadCount < 0)
                {
                    _TaoThreadCount = 0;
                }
            }
        }

        #endregion

        #region 线程主函数        
        /// <summary>
        /// 淘宝、天猫搜索主线程函数，对其他线程管理
        /// </summary>
        private void MainThread()
        {
            // The checks run in this order. Each failure raises CatchFailEvent and ends the thread
            // without CatchCompleteEvent. CatchInitEvent fires only once all three pass.
            if (string.IsNullOrEmpty(_shopUrl))
            {
                if (CatchFailEvent != null)
                    CatchFailEvent("店铺不存在！");
                return;
            }

            // The URL must contain one of two host markers, compared in lower case; the second
            // marker also picks the branch below.
            if (!_shopUrl.ToLower().Contains("taobao.com") && !_shopUrl.ToLower().Contains("tmall"))
            {
                if (CatchFailEvent != null)
                    CatchFailEvent("非有效淘宝天猫店.");
                return;
            }

            // _endPage is not checked here; in Range mode an _endPage below _startPage leaves no
            // pages and fails after filtering.
            if (_startPage < 1)
            {
                if (CatchFailEvent != null)
                    CatchFailEvent("非有效搜索页");
                return;
            }

            if (CatchInitEvent != null)
            {
                CatchInitEvent();
            }

            TaoSearch.SearchPrams dtoSearch = new TaoSearch.SearchPrams();
            RenrafenAPIShopItemsResponse tempShopItemResp = null;
            RenrafenAPITaoShopResponse shopInfoResp = null;
            // Either branch fetches page 1 only to learn pageCount. It also fills dtoSearch with
            // what page threads need: the shop URL for TmallCatch, or the shop id and seller type
            // for TaoCatch.
            if (_shopUrl.ToLower().Contains("tmall"))
            {
                dtoSearch.enumCatchMethod = TaoSearch.EnumCatchMethod.Tamll;
                dtoSearch.fun = _fun;
                dtoSearch.toolShopId = _toolShopId;
                dtoSearch.shopUrl = _shopUrl;
                tempShopItemResp = PublicAPI.GetTmallShopItemByAssembly(_shopUrl, 1, _fun, _toolShopId);
            }
            else
            {
                // This branch first resolves the shop URL to a shopId and sellerType; a null
                // response, a non-zero code or missing data aborts.
                shopInfoResp = PublicAPI.GetGetTaoShopInfoByAssembly(_shopUrl, _fun, _toolShopId);
                if (shopInfoResp == null || shopInfoResp.code != 0 || shopInfoResp.data == null)
                {
                    if (CatchFailEvent != null)
                        CatchFailEvent("获取淘宝店铺信息失败");
                    return;
                }

                tempShopItemResp = PublicAPI.GetTaoShopItemsByAssembly(shopInfoResp.data.shopId, "", 1, shopInfoResp.data.sellerType, "", _fun, _toolShopId);
                dtoSearch.enumCatchMethod = TaoSearch.EnumCatchMethod.Tao;
                dtoSearch.fun = _fun;
                dtoSearch.toolShopId = _toolShopId;
                dtoSearch.taoShopId = shopInfoResp.data.shopId;
                dtoSearch.taoShopType = shopInfoResp.data.sellerType;
            }

            // Code 0 means success; any other value, or no response, stops the search.
            if (tempShopItemResp == null || tempShopItemResp.code != 0)
            {
                if (CatchFailEvent != null)
                    CatchFailEvent("接口异常");
                return;
            }

            List<int> lPage = new List<int>(); //所有页
            for (int i = 1; i <= tempShopItemResp.data.pageCount; i++)
            {
                lPage.Add(i);
            }

            switch (_taoShopSearchModel)
            {
                case EnumTaoShopSearchModel.All:
                    break;
                case EnumTaoShopSearchModel.Before:
                    // Math.Min keeps GetRange within bounds: a _startPage beyond the page count
                    // returns all pages.
                    lPage = lPage.GetRange(0, Math.Min(_startPage, lPage.Count));
                    break;
                case EnumTaoShopSearchModel.After:
                    // Drops leading pages until _startPage remain; with no more pages than that,
                    // nothing is removed.
                    while (lPage.Count > _startPage)
                    {
                        lPage.RemoveAt(0);
                    }
                    break;
                case EnumTaoShopSearchModel.Range:
                    List<int> range = new List<int>();
                    foreach (var item in lPage)
                    {
                        if (item >= _startPage && item <= _endPage)
                        {
                            range.Add(item);
                        }
                    }

                    lPage = range;
                    break;
                default:
                    break;
            }

            // Pages are requested in random order. The empty check follows the shuffle, so any
            // mode that kept no pages reports the valid range, e.g. 1 - 10.
            lPage = DisorderItems(lPage);//打乱搜索的页
            if (lPage.Count <= 0)
            {
                if (CatchFailEvent != null)
                    CatchFailEvent("请确保搜索的页大于等于1，且在 1 - " + tempShopItemResp.data.pageCount + "之内");
                return;
            }

            // The total must be set before any progress report, since TaoIndexAdd caps against it;
            // the first report shows 1 of total.
            _TaoTotalCount = lPage.Count;
            TaoIndexInit();
            TaoIntialThread();
            if (this.CatchExecuteEvent != null)
                this.CatchExecuteEvent(1, _TaoTotalCount);
            foreach (int page in lPage)
            {
                // Polls every 50 ms until fewer than two page threads are running, so at most two
                // page requests are in flight.
                while (TaoThreadCount >= 2)
                {
                    Thread.Sleep(50);
                }

                // Each thread gets its own SearchPrams, so page numbers are not shared between
                // threads.
                TaoSearch.SearchPrams pagePrams = new TaoSearch.SearchPrams();
                pagePrams.enumCatchMethod = dtoSearch.enumCatchMethod;
                pagePrams.fun = dtoSearch.fun;
                pagePrams.toolShopId = dtoSearch.toolShopId;
                pagePrams.shopUrl = dtoSearch.shopUrl;
                pagePrams.taoShopId = dtoSearch.taoShopId;
                pagePrams.taoShopType = dtoSearch.taoShopType;
                pagePrams.page = page;

                // Counted here on the main thread before Start, so the wait loops see the thread
                // even before it runs; the page thread removes itself in its finally block.
                TaoAddThread();

                Thread crawlerThread = null;
                if (dtoSearch.enumCatchMethod == TaoSearch.EnumCatchMethod.Tao)
                {
                    crawlerThread = new Thread(new ParameterizedThreadStart(TaoCatch));
                }
                else
                {
                    crawlerThread = new Thread(new ParameterizedThreadStart(TmallCatch));
                }

                crawlerThread.IsBackground = true;
                crawlerThread.Start(pagePrams);
            }

            // Waits for every page thread to release its slot. Each thread raises
            // CatchSuccessEvent before releasing, so no success event follows CatchCompleteEvent.
            while (TaoThreadCount > 0)//线程状态
            {
                Thread.Sleep(50);
            }

            if (this.CatchCompleteEvent != null)
            {
                this.CatchCompleteEvent();
            }

            Thread.CurrentThread.Abort(); // 自杀线程
        }

        /// <summary>
        /// 淘宝抓取线程方法，仅使用SErver API 接口
        /// </summary>
        public void TaoCatch(object prams)
        {
            // Any exception, including one from a null response, is swallowed. A failed page
            // raises neither CatchSuccessEvent nor CatchFailEvent, yet it still counts toward
            // progress.
            try
            {
                TaoSearch.SearchPrams obj = (TaoSearch.SearchPrams)prams;
                RenrafenAPIShopItemsResponse tempShopItemResp = PublicAPI.GetTaoShopItemsByAssembly(obj.taoShopId, obj.ck, obj.page, obj.taoShopType, "", obj.fun, obj.toolShopId);

                // Items are passed only when code is 0; the handler runs on this page thread.
                if (tempShopItemResp.code == 0 && CatchSuccessEvent != null)
                {
                    CatchSuccessEvent(tempShopItemResp.data.items);
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                // The 500 ms pause keeps this thread's slot taken, spacing successive requests;
                // the slot is freed before progress is reported.
                Thread.Sleep(500);
                TaoRemoveThread();
                TaoIndexAdd();
                Thread.CurrentThread.Abort(); // 自杀线程
            }
        }

        /// <summary>
        ///  天猫抓取线程方法
        /// </summary>
        public void TmallCatch(object prams)
        {
            // Same flow as TaoCatch, but it queries by shop URL and releases its slot without the
            // 500 ms pause.
            try
            {
                TaoSearch.SearchPrams obj = (TaoSearch.SearchPrams)prams;
                RenrafenAPIShopItemsResponse tempShopItemResp = PublicAPI.GetTmallShopItemByAssembly(obj.shopUrl, obj.page, obj.fun, obj.toolShopId);

                if (tempShopItemResp.code == 0 && CatchSuccessEvent != null)
                {
                    CatchSuccessEvent(tempShopItemResp.data.items);
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                TaoRemoveThread();
                TaoIndexAdd();
                Thread.CurrentThread.Abort(); // 自杀线程
            }
        }
        #endregion
    }
}
