/*
 * Builds the query for a video upload's result. It is keyed by video_upload_id, which, unlike most
 * ids here, is text rather than a long.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 视频上传结果
    /// </summary>
    public class V2_Get_video_upload_resultRequest : IShopeeRequest<V2_Get_video_upload_resultResponse>
    {
        public string video_upload_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/media_space/get_video_upload_result";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            // A null id is passed straight to the dictionary; nothing here checks it.
            parm.Add("video_upload_id", video_upload_id);
            return parm;
        }
    }
}
