/*
 * Holds the settings for printing a logistics bill. Each bool property is a flag for one field
 * that can appear on the printout. The string properties carry the title, memo and copy-title
 * text, along with font sizes, paper size and dimensions, copy counts and print offsets. It has no
 * behaviour of its own: every member is a plain auto-property with no validation or defaults.
 */
namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// On a new instance every bool is false and every string is null, so a freshly built setting
    /// shows no field until the caller turns it on.
    /// </summary>
    public class LogisiticsBillPrintSettingDTO
    {
        //打印什么：
        /*
        已选择(打印标题，打印页码，交易号，发货时间、
            买家昵称、买家账号、联系电话、联系手机、收货地址、留言、
            卖家姓名、卖家账号、发货地址、网店名称、
            电话号码、手机号码、留言/备注
        */
        public bool showTitle { get; set; }
        public string titlecCntent { get; set; }
        public bool showPage { get; set; }

        public bool showTradeCode { get; set; }
        public bool showSendTime { get; set; }

        public bool showBuyerName { get; set; }
        public bool showBuyerAccount { get; set; }
        public bool showBuyerMobile { get; set; }
        public bool showBuyerPhone { get; set; }
        public bool showBuyerAddress { get; set; }
        public bool showBuyerMessage { get; set; }

        public bool showSellerName { get; set; }
        public bool showSellerAccount { get; set; }
        public bool showSellerMobile { get; set; }
        public bool showSellerPhone { get; set; }
        public bool showSellerShop { get; set; }
        public bool showSalerAddress { get; set; }
        public bool showShipCompany { get; set; }
        public bool showSellerMessage { get; set; }
      
        public bool showLogisticsNo { get; set; }
      
        public bool showMemo { get; set; }
        //备注/留言
        public string memo { get; set; }
        /// <summary>
        /// Sizes, counts, dimensions and offsets from here down are strings, so nothing in this
        /// class checks that they are numeric or within any range; whoever reads them must parse
        /// them.
        /// </summary>
        public string  titleSize { get; set; }
        public string contentSize { get; set; }
      

        public string paperSize { get; set; }
        public string copiesPerPerper { get; set; }        
        public string printCopies { get; set; }
        /// <summary>
        /// copyTitle1 to copyTitle4 are four independent strings; nothing here ties how many are
        /// used to printCopies or copiesPerPerper.
        /// </summary>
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
