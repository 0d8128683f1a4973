/*
 * Builds one part of a video upload. The upload id, the part's sequence number, its MD5 text and
 * the part value go to the upload video part path.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 视频分片上传；part_content为本地分片文件路径，以文件发送
    /// </summary>
    public class V2_Upload_video_partRequest : IShopeeRequest<V2_Upload_video_partResponse>
    {
        public string video_upload_id { get; set; }

        /// <summary>
        /// An int sent as given; nothing here checks its range or whether it repeats.
        /// </summary>
        public int part_seq { get; set; }

        /// <summary>
        /// The caller supplies this hash; it is not computed from part_content here.
        /// </summary>
        public string content_md5 { get; set; }

        public string part_content { get; set; }

        public string GetApiName()
        {
            return "/api/v2/media_space/upload_video_part";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("video_upload_id", video_upload_id);
            parm.Add("part_seq", part_seq);
            parm.Add("content_md5", content_md5);
            parm.Add("part_content", part_content);
            return parm;
        }
    }
}
