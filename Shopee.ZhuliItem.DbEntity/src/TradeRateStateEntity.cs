namespace Shopee.ZhuliItem.DbEntity
{
    /// <summary>
    /// Also returns the review state after the attempt as an int.
    /// </summary>
    public class TradeRateStateEntity
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public int orderId { get; set; }
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// 评价状态
        /// </summary>
        public int AppraiseState { get; set; }
        /// <summary>
        /// 错误提示
        /// </summary>
        public string Errors { get; set; }
    }
}
