using System;
using System.Collections.Generic;
using Renrafen.ApiClient.Request.Upgrade;
using Renrafen.ApiClient.Response.Upgrade;

namespace Renrafen.ApiClient.Upgrade
{
    /// <summary>
    /// 升级服务：版本检查、工具目录、使用次数
    /// </summary>
    public static class UpgradeService
    {
        /// <summary>
        /// Read on every call, so changing it redirects all later requests.
        /// </summary>
        public static string Domain { get; set; }

        /// <summary>
        /// 检查是否需要升级；连不上服务器或服务端出错时抛出异常
        /// </summary>
        public static bool NeedUpdate(string toolCode, string curVersion, string exePath, out bool mustUpdate, out string url)
        {
            // Files is discarded; this overload suits callers that need only the flag and URL.
            IList<FileBean> files;
            return NeedUpdate(toolCode, curVersion, exePath, out mustUpdate, out url, out files);
        }

        public static bool NeedUpdate(string toolCode, string curVersion, string exePath, out bool mustUpdate, out string url, out IList<FileBean> files)
        {
            NeedUpdateResponse res = new NeedUpdateRequest(Domain) { ToolCode = toolCode, CurVersion = curVersion }.GetResponse();
            // Error responses become exceptions, so a failed check never reads as "no update
            // needed".
            if (res.IsError)
            {
                throw new Exception("检查" + toolCode + "版本失败，" + res.ErrorMessage);
            }
            mustUpdate = res.MustUpdate;
            url = res.Url;
            // A null file list becomes empty, so callers can iterate without a null check.
            files = res.Files != null ? res.Files : new List<FileBean>();
            return res.NeedUpdate;
        }

        public static GetToolProductResponse GetToolProduct(string sequence, DateTime startTime)
        {
            // Unlike NeedUpdate, errors stay in the response instead of throwing; check IsError.
            return new GetToolProductRequest(Domain) { Sequence = sequence, StartTime = startTime }.GetResponse();
        }

        public static UpdateProductUseCountResponse UpdateProductUseCount(string sequence, string toolCode)
        {
            // Unlike NeedUpdate, errors stay in the response instead of throwing; check IsError.
            return new UpdateProductUseCountRequest(Domain) { Sequence = sequence, ToolCode = toolCode }.GetResponse();
        }
    }
}
