/*
 * Gathers the Taobao API handlers behind one object and adds a clock adjusted to the server time.
 * The handlers cover items, pictures, trades, products, fenxiao, TMC, wuliu, Ma, WuliuNew and
 * Tmall size mapping. Each handler is injected through the constructor and can be replaced through
 * its setter. The properties simply read and write their backing fields, so callers get whatever
 * was stored last, including null. TaobaoTime is recomputed on every read from the local clock and
 * a span held by the Alibaba client.
 */
using System;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Presenter.ToolServer
{
    /// <summary>
    /// 淘宝 API 平台：按淘宝服务器时间校正后的当前时间，以及各组淘宝接口
    /// </summary>
    class APITaobao : IAPITaobao
    {
        private IAPITaobaoItem _item = null;
        private IAPITaobaoPicture _picture = null;
        private IAPITaobaoTrade _trade = null;
        private IAPITaobaoProduct _product = null;
        private IAPITaobaoFenxiao _fenxiao = null;
        private IAPITaobaoTmc _tmc = null;
        private IAPITaobaoWuliu _wuliu = null;
        private IAPITaobaoMa _ma = null;
        private IAPITaobaoWuliuNew _wuliuNew = null;
        private IAPITmallItemSizeMapping _tmallItemSizeMapping = null;

        /// <summary>
        /// Each argument is stored as given with no null check, so a missing handler only becomes
        /// visible when a caller uses what its property returns.
        /// </summary>
        public APITaobao(IAPITaobaoItem item, IAPITaobaoPicture picture, IAPITaobaoTrade trade, IAPITaobaoProduct product, IAPITaobaoFenxiao fenxiao, IAPITaobaoTmc tmc, IAPITaobaoWuliu wuliu, IAPITaobaoMa ma, IAPITaobaoWuliuNew wuliuNew, IAPITmallItemSizeMapping tmallItemSizeMapping)
        {
            _item = item;
            _picture = picture;
            _trade = trade;
            _product = product;
            _fenxiao = fenxiao;
            _tmc = tmc;
            _wuliu = wuliu;
            _ma = ma;
            _wuliuNew = wuliuNew;
            _tmallItemSizeMapping = tmallItemSizeMapping;
        }

        /// <summary>
        /// 本机时间减去启动时测得的本机与淘宝服务器的时间差
        /// </summary>
        public DateTime TaobaoTime
        {
            // The span is subtracted, so a local clock running ahead is moved back; for example,
            // local 10:00:05 with a 5-second span gives 10:00:00. The local clock is read on every
            // access, so successive reads advance with it.
            get { return DateTime.Now - Alibaba.Api.DefaultAlibabaClient.TIME_SPAN; }
        }

        public IAPITaobaoItem Item
        {
            get { return _item; }
            set { _item = value; }
        }

        public IAPITaobaoPicture Picture
        {
            get { return _picture; }
            set { _picture = value; }
        }

        public IAPITaobaoTrade Trade
        {
            get { return _trade; }
            set { _trade = value; }
        }

        public IAPITaobaoProduct Product
        {
            get { return _product; }
            set { _product = value; }
        }

        public IAPITaobaoFenxiao Fenxiao
        {
            get { return _fenxiao; }
            set { _fenxiao = value; }
        }

        public IAPITaobaoTmc Tmc
        {
            get { return _tmc; }
            set { _tmc = value; }
        }

        public IAPITaobaoWuliu Wuliu
        {
            get { return _wuliu; }
            set { _wuliu = value; }
        }

        public IAPITaobaoMa Ma
        {
            get { return _ma; }
            set { _ma = value; }
        }

        public IAPITaobaoWuliuNew WuliuNew
        {
            get { return _wuliuNew; }
            set { _wuliuNew = value; }
        }

        public IAPITmallItemSizeMapping TmallItemSizeMapping
        {
            get { return _tmallItemSizeMapping; }
            set { _tmallItemSizeMapping = value; }
        }
    }
}
