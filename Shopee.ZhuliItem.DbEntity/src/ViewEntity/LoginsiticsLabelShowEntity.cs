/*
 * Holds on/off flags choosing which order and product fields a logistics label shows; every member
 * is a plain bool with no logic.
 */
namespace Shopee.ZhuliItem.DbEntity.ViewEntity
{
    public class LoginsiticsLabelShowEntity
    {
        public bool ProNameIsShow { get; set; }
        public bool ProShortNameIsShow { get; set; }
        public bool ProCodeIsShow { get; set; }
        public bool ProSellPropertyIsShow { get; set; }
        public bool Nums { get; set; }
        public bool ProNumsIsShow { get; set; }
        public bool BillNum { get; set; }
        public bool BuyerNickname { get; set; }
        public bool ShopName { get; set; }
        public bool BuyerMessage { get; set; }
        public bool SalerMessage { get; set; }
    }
}
