/*
 * Answers NeedUpdateRequest: NeedUpdate says whether a newer Version exists, MustUpdate whether
 * the upgrade is mandatory, and Url together with Files describe what to fetch.
 */
using System.Collections.Generic;
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Upgrade;

namespace Renrafen.ApiClient.Response.Upgrade
{
    /// <summary>
    /// 版本检查的返回
    /// </summary>
    public class NeedUpdateResponse : BaseResponse
    {
        public bool NeedUpdate { get; set; }

        /// <summary>
        /// 必须升级后才能使用
        /// </summary>
        public bool MustUpdate { get; set; }

        /// <summary>
        /// 下载地址（或启动文件）
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// FileBean comes from the Renrafen.ApiClient.Upgrade namespace.
        /// </summary>
        public List<FileBean> Files { get; set; }

        /// <summary>
        /// 服务端的最新版本
        /// </summary>
        public string Version { get; set; }
    }
}
