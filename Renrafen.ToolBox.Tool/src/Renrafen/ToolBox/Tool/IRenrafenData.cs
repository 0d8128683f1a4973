/*
 * Groups the calls tied to the server side: picture-upload job records, subscription checks and
 * order pages, tool install and launch, usage, data-count and fault reporting, and login. The tool
 * calls are shaped to chain: NeedSetupTool reports a startupFile, SetupTool installs when needed,
 * and OpenTool takes the toolCode with that startupFile.
 */
using System;
using Renrafen.ApiClient.TopPicMove;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 与服务端相关的数据：订购、工具启动、功能使用统计、登录
    /// </summary>
    public interface IRenrafenData
    {
        SavePicUploadInfoResponse SavePicUploadInfo(int shopId, string oldDesc, long picCategoryId, bool autoClearFailPic, bool isMoveweiboPicStr);
        GetPicUploadInfoResponse GetPicUploadInfo(int picUploadId);
        bool NeedOrderHighVer(string funCode, string funName, bool showOrderWindow);
        void OpenOrderServicePage(int shopId);
        string GetOrderServicePage(int shopId);
        void OpenLinkToRenrafen();
        Renrafen.ApiClient.Response.SortMapping.UserSortRelUploadResponse UploadUserSortRel(int ordinarySortId, int destinationSortId);
        bool NeedSetupTool(string toolCode, out string startupFile);
        void SetupTool(string toolCode);
        void OpenTool(string toolCode, string startupFile);
        void UploadFunUse(string funCode, string funName, int useType, bool isOk, DateTime useTime);
        /// <summary>
        /// For a run of 10 items with 7 successes, the three counts are 10, 7 and 3.
        /// </summary>
        void UploadFunDataNum(string funCode, string funName, int totalCount, int sucCount, int failCount, DateTime useTime);
        void UploadFaultReason(string funCode, string funName, string shopAccount, string shopName, string webCode, string webName, string faultReason);
        string LoginRENRAFEN(string userName, string pwd);
    }
}
