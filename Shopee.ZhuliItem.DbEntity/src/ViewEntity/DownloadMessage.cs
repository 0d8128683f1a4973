namespace Shopee.ZhuliItem.DbEntity.ViewEntity
{
    /// <summary>
    /// IsOk defaults to false, so a result counts as failed until it is set to true.
    /// </summary>
    public class DownloadMessage
    {
        public DownloadMessage()
        {
           
        }

        /// <summary>
        /// 是否返回成功（默认失败）
        /// </summary>
        public bool IsOk { get; set; }

        /// <summary>
        /// 错误信息（任务失败）
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 已成功同步的订单Code
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// 新增订单的数量
        /// </summary>
        public long TotalResults { get; set; }
    }
}
