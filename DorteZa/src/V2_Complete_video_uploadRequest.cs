/*
 * Builds the complete_video_upload call: video_upload_id identifies the upload, and part_seq_list
 * and report_data are JSON text the caller serialises beforehand; all three are strings added in
 * that order to the ShopeeDictionary, and the reply binds to V2_Complete_video_uploadResponse.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 视频上传完成；part_seq_list、report_data为JSON
    /// </summary>
    public class V2_Complete_video_uploadRequest : IShopeeRequest<V2_Complete_video_uploadResponse>
    {
        public string video_upload_id { get; set; }

        public string part_seq_list { get; set; }

        public string report_data { get; set; }

        public string GetApiName()
        {
            return "/api/v2/media_space/complete_video_upload";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("video_upload_id", video_upload_id);
            parm.Add("part_seq_list", part_seq_list);
            parm.Add("report_data", report_data);
            return parm;
        }
    }
}
