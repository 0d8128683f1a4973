namespace Shopee.ZhuliItem.DbEntity
{
    /// <summary>
    /// Sizes, copy counts, paper dimensions and offsets are all strings and must be parsed before
    /// use; the flags switch single fields on the printed invoice.
    /// </summary>
    public class InvoiceBillPrintSettingEntity
    {
        /// <summary>
        /// 标题
        /// </summary>
        public bool showTitle { get; set; }
        /// <summary>
        /// 标题内容
        /// </summary>
        public string titlecCntent { get; set; }
        /// <summary>
        /// 是否显示页数
        /// </summary>
        public bool showPage { get; set; }
        /// <summary>
        /// 是否显示交易码
        /// </summary>
        public bool showTradeCode { get; set; }
        /// <summary>
        /// 发货时间
        /// </summary>
        public bool showSendTime { get; set; }
        /// <summary>
        /// 买家姓名
        /// </summary>
        public bool showBuyerName { get; set; }
        /// <summary>
        /// 买家账号
        /// </summary>
        public bool showBuyerAccount { get; set; }
        /// <summary>
        /// 买家手机
        /// </summary>
        public bool showBuyerMobile { get; set; }
        /// <summary>
        /// 买家座机
        /// </summary>
        public bool showBuyerPhone { get; set; }
        /// <summary>
        /// 买家地址
        /// </summary>
        public bool showBuyerAddress { get; set; }
        //买家留言
        public bool showBuyerMessage { get; set; }
        /// <summary>
        /// 卖家姓名
        /// </summary>
        public bool showSellerName { get; set; }
        /// <summary>
        /// 卖家账号
        /// </summary>
        public bool showSellerAccount { get; set; }
        /// <summary>
        /// 卖家手机
        /// </summary>
        public bool showSellerMobile { get; set; }
        /// <summary>
        /// 卖家座机
        /// </summary>
        public bool showSellerPhone { get; set; }
        /// <summary>
        /// 卖家店铺
        /// </summary>
        public bool showSellerShop { get; set; }
        /// <summary>
        /// 卖家留言
        /// </summary>
        public bool showSellerMessage { get; set; }
        /// <summary>
        /// 字体大小
        /// </summary>
        public string titleSize { get; set; }
        /// <summary>
        /// 字体大小
        /// </summary>
        public string contentSize { get; set; }
        //发货机地址
        public bool showSalerAddress { get; set; }
        //物流公司
        public bool showShipCompany  { get; set; }
        //物流单号
        public bool showLogisticsNo { get; set; }
        //显示备注
        public bool showMemo { get; set; }
        //备注
        public string memo { get; set; }
        /// <summary>
        /// These layout values are stored as raw text with no range check here.
        /// </summary>
        public string paperSize { get; set; }
        public string copiesPerPerper { get; set; }
        public string printCopies { get; set; }
        public bool showCopyTitle { get; set; }
        public string copyTitle1 { get; set; }
        public string copyTitle2 { get; set; }
        public string copyTitle3 { get; set; }
        public string copyTitle4 { get; set; }
        public string paperWidth { get; set; }
        public string paperHigh { get; set; }
        public string printOffsetL { get; set; }
        public string printOffsetR { get; set; }
        public string printOffsetT { get; set; }
        public string printOffsetB { get; set; }
    }
}
