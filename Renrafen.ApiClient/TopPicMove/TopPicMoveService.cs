using System.Collections.Generic;
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.TopPicMove
{
    /// <summary>
    /// 淘宝图片搬家服务：提交描述，服务端把其中的图片搬到图片空间后给出新描述
    /// </summary>
    public static class TopPicMoveService
    {
        /// <summary>
        /// Read on every call, so changing it redirects all later requests.
        /// </summary>
        public static string Domain { get; set; }

        /// <summary>
        /// Only submits the job; poll GetPicUploadInfo with the returned PicUploadId for the
        /// result.
        /// </summary>
        public static SavePicUploadInfoResponse SavePicUploadInfo(string oldDesc, long picCategoryId, bool autoClearFailPic, bool isMoveweiboPic, string sessionKey)
        {
            Dictionary<string, object> parms = new Dictionary<string, object>();
            // Dictionary keys are the parameter names sent to the server; renaming one breaks the
            // call.
            parms["OldDesc"] = oldDesc;
            parms["PicCategoryId"] = picCategoryId;
            parms["AutoClearFailPic"] = autoClearFailPic;
            parms["IsMoveweiboPic"] = isMoveweiboPic;
            parms["SessionKey"] = sessionKey;
            return ApiPoster.Post<SavePicUploadInfoResponse>(Domain, "SavePicUploadInfo", parms, false);
        }

        public static GetPicUploadInfoResponse GetPicUploadInfo(int picUploadId)
        {
            Dictionary<string, object> parms = new Dictionary<string, object>();
            parms["PicUploadId"] = picUploadId;
            // The response is returned unchecked; callers must inspect IsError themselves.
            return ApiPoster.Post<GetPicUploadInfoResponse>(Domain, "GetPicUploadInfo", parms, false);
        }
    }
}
