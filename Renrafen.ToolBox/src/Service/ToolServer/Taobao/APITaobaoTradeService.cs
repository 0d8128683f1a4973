/*
 * Wraps Top SDK calls for trades, shipping, ratings, logistics order details and address search,
 * one shop at a time. Each method gets a client from DefaultTopClientExtendFactory for the shop id
 * and returns ExecuteWithRetry's result unchanged. GetTradesSold, GetTradesSoldIncrement,
 * GetTradesSoldIncrementv, GetTradeFullinfo and GetTrade call GetTopClient(shopId, true, false);
 * the rest use the one-argument overload. GetTradesSold, GetTradesSoldIncrement and
 * GetTradeFullinfo first write a request log row through SaveLog, which uses the two DAOs resolved
 * in the constructor.
 */
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.IService.ToolServer.Taobao;
using System;
using Top.Api.Request;
using Top.Api.Response;
using System.Web;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    internal class APITaobaoTradeService : IAPITaobaoTradeService, IServiceBase
    {
        /// <summary>
        /// Both DAOs are set once in the constructor and read only by SaveLog: _shopSetDao finds
        /// the shop and _shopDataDao stores the log row.
        /// </summary>
        IShopDataDao _shopDataDao = null;
        IShopSetDao _shopSetDao = null;
        public APITaobaoTradeService()
        {
            // The DAOs are resolved through ObjectGetter at construction and kept for the lifetime
            // of the instance.
            _shopDataDao = ObjectGetter.GetDao<IShopDataDao>();
            _shopSetDao = ObjectGetter.GetDao<IShopSetDao>();
        }


        #region 交易
        /// <summary>
        /// 更新虚拟发货
        /// </summary>
        public LogisticsDummySendResponse SendDummy(LogisticsDummySendRequest request, int shopId)
        {
            // This class shares a namespace with DefaultTopClientExtend, so the short names
            // resolve here. Shipping calls use the default one-argument factory overload.
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<LogisticsDummySendResponse>(request);
        }

        /// <summary>
        /// 更新线下发货
        /// </summary>
        public LogisticsOfflineSendResponse SendOffline(LogisticsOfflineSendRequest request, int shopId)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<LogisticsOfflineSendResponse>(request);
        }

        /// <summary>
        /// 更新线上发货
        /// </summary>
        public LogisticsOnlineSendResponse SendOnline(LogisticsOnlineSendRequest request, int shopId)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<LogisticsOnlineSendResponse>(request);
        }

        /// <summary>
        /// 更新确认物流服务单（协商/线下物流）
        /// </summary>
        public LogisticsOnlineConfirmResponse ConfirmOnline(LogisticsOnlineConfirmRequest request, int shopId)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<LogisticsOnlineConfirmResponse>(request);
        }
        /// <summary>
        /// 交易备注更新
        /// </summary>
        public TradeMemoUpdateResponse MemoUpdate(TradeMemoUpdateRequest request, int shopId)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<TradeMemoUpdateResponse>(request);
        }

        /// <summary>
        /// 插入一条订单评价信息
        /// </summary>
        public TraderateAddResponse RateAdd(TraderateAddRequest request, int shopId)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<TraderateAddResponse>(request);
        }

        /// <summary>
        /// 获取当前用户已卖出的交易列表（根据创建时间）
        /// </summary>
        public TradesSoldGetResponse GetTradesSold(TradesSoldGetRequest request, int shopId)
        {
            // Builds the log text from the method name followed by the request's values joined
            // with '&'. Values are written without their names, so their order carries the
            // meaning, and a null property adds nothing between its separators.
            string url = HttpUtility.UrlEncode("taobao.trades.sold.get?" + request.StartCreated + "&" + request.PageNo + "&" + request.PageSize + "&" + request.EndCreated + "&" + request.Fields + "&" + request.Status + "&" + request.Type);
            SaveLog(url, shopId);

            // Logging happens before the client is fetched. If the log write throws, no API call
            // is made, and a call that later fails has still been logged.
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId, true, false);
            return client.ExecuteWithRetry<TradesSoldGetResponse>(request);
        }

        /// <summary>
        /// 获取增量式交易列表
        /// </summary>
        public TradesSoldIncrementGetResponse GetTradesSoldIncrement(TradesSoldIncrementGetRequest request, int shopId)
        {
            // This uses the same layout as GetTradesSold, except the values start with EndModified
            // and StartModified comes fourth.
            string url = HttpUtility.UrlEncode("taobao.trades.sold.increment.get?" + request.EndModified + "&" + request.PageNo + "&" + request.PageSize + "&" + request.StartModified + "&" + request.Fields + "&" + request.Status + "&" + request.Type);
            SaveLog(url, shopId);

            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId, true, false);
            return client.ExecuteWithRetry<TradesSoldIncrementGetResponse>(request);
        }

        /// <summary>
        /// 获取一段时间范围内有更新（根据修改时间）的订单列表
        /// </summary>
        public TradesSoldIncrementvGetResponse GetTradesSoldIncrementv(TradesSoldIncrementvGetRequest request, int shopId)
        {
            // Like the other trade reads, this uses the true, false overload, but it writes no log
            // row.
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId, true, false);
            return client.ExecuteWithRetry<TradesSoldIncrementvGetResponse>(request);
        }

        /// <summary>
        /// 获取单笔交易信息
        /// </summary>
        public TradeFullinfoGetResponse GetTradeFullinfo(TradeFullinfoGetRequest request, int shopId)
        {
            // For example, Tid 123 and Fields "tid,status" give
            // "taobao.trade.fullinfo.get?123&tid,status". UrlEncode turns that into
            // "taobao.trade.fullinfo.get%3f123%26tid%2cstatus".
            string url = HttpUtility.UrlEncode("taobao.trade.fullinfo.get?" + request.Tid + "&" + request.Fields);
            SaveLog(url, shopId);

            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId, true, false);
            return client.ExecuteWithRetry<TradeFullinfoGetResponse>(request);
        }

        /// <summary>
        /// 获取单笔交易的部分信息
        /// </summary>
        public TradeGetResponse GetTrade(TradeGetRequest request, int shopId)
        {
            // This uses the same client arguments as GetTradeFullinfo, but without logging.
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId, true, false);
            return client.ExecuteWithRetry<TradeGetResponse>(request);
        }
        #endregion

        #region 历史评论和中差价评
        /// <summary>
        /// 批量插入订单评价信息
        /// </summary>
        public TraderateListAddResponse RateListAdd(TraderateListAddRequest request, int shopId)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<TraderateListAddResponse>(request);
        }
        #endregion

        #region 子单
        /// <summary>
        /// 查询物流订单详情
        /// </summary>
        public LogisticsOrdersDetailGetResponse GetLogisticsOrdersDetail(LogisticsOrdersDetailGetRequest request, int shopId)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<LogisticsOrdersDetailGetResponse>(request);
        }
        #endregion

        #region 地址
        /// <summary>
        /// 根据创建地址给出候选匹配地址列表
        /// </summary>
        public LogisticsAddressSearchResponse SearchLogisticsAddress(LogisticsAddressSearchRequest request, int shopId)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<LogisticsAddressSearchResponse>(request);
        }
        #endregion

        #region
        /// <summary>
        /// 保存请求日志，方便发送api是参考
        /// </summary>
        /// <param name="url">请求的链接</param>
        /// <param name="shopId">店铺Id</param>
        private void SaveLog(string url, int shopId)
        {
            #region 请求日志
            // The shop lookup only fills in the user on the log row. A missing shop still produces
            // a row, with Userid left unset.
            Sys_shop shop = _shopSetDao.GetShopById(shopId);
            Sys_sysLog logModel = new Sys_sysLog();
            if (shop != null)
                logModel.Userid = shop.Username;
            // The time is stored as local-time text in a fixed-width, 24-hour format rather than
            // as a DateTime value.
            logModel.Createtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Every row written here carries the same Method value whichever API it records; the
            // APIs are told apart only by the Url text.
            logModel.Method = "top";
            logModel.Url = url;
            // Any exception from AddNewLog propagates to the trade method that called SaveLog,
            // before that method fetches its client.
            _shopDataDao.AddNewLog(logModel);
            #endregion
        }
        #endregion
    }
}
