namespace Shopee.ZhuliItem.DbEntity
{
    /// <summary>
    /// A per-order result of a send; read Errors when Success is false.
    /// </summary>
    public class SendItemStateEntity
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public int orderId { get; set; }
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// 错误提示
        /// </summary>
        public string Errors { get; set; }
    }
}
