using System.Drawing;

namespace Shopee.ZhuliItem.DbEntity
{
    /// <summary>
    /// 批量发货展示对象
    /// </summary>
    public class BatchSendItemViewEntity
    {
        /// <summary>
        /// 订单id
        /// </summary>
        public int OrderId { get; set; }
        /// <summary>
        /// 店铺标志
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 店铺名
        /// </summary>
        public string ShopName { get; set; }
        /// <summary>
        /// 平台图片
        /// </summary>
        public Image SysImage { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// 宝贝标题
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 买家昵称
        /// </summary>
        public string BuyerNick { get; set; }
        /// <summary>
        /// 订单状态id
        /// </summary>
        public int OrderStateId { get; set; }
        /// <summary>
        /// 订单状态文本
        /// </summary>
        public string OrderState { get; set; }
        /// <summary>
        /// 物流类型
        /// </summary>
        public int LogisticsType { get; set; }
        /// <summary>
        /// 物流单状态
        /// </summary>
        public string PrintState { get; set; }
        /// <summary>
        /// 物流公司
        /// </summary>
        public string LogisticsCompany { get; set; }
        /// <summary>
        /// 物流公司编码
        /// </summary>
        public int LogisticsCompanyId { get; set; }
        /// <summary>
        /// 物流单号
        /// </summary>
        public string LogisticsNo { get; set; }
    }   
}
