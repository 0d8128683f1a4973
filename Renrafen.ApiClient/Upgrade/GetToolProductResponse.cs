using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Upgrade
{
    /// <summary>
    /// 工具目录的返回
    /// </summary>
    public class GetToolProductResponse : BaseResponse
    {
        /// <summary>
        /// Each catalogue table comes back as its own array.
        /// </summary>
        public Tool_productsInfo[] Tool_productsInfoList { get; set; }

        public Tool_sort[] Tool_sortList { get; set; }

        public Tool_productSort[] Tool_productSortList { get; set; }

        public Tool_rel[] Tool_relList { get; set; }

        public Tool_SysInfo[] Tool_SysInfoList { get; set; }

        /// <summary>
        /// 只对部分账户发布的工具及其账户
        /// </summary>
        public Tool_pubScopUser[] Tool_pubScopUserList { get; set; }

        /// <summary>
        /// A string, while the request's StartTime is a DateTime; convert before reusing it.
        /// </summary>
        public string LastUpdateTime { get; set; }
    }
}
