/*
 * Builds the call that starts a video upload, sending the file's MD5 text and its size.
 */
using System;
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;

namespace DorteZa
{
    /// <summary>
    /// 视频上传初始化
    /// </summary>
    public class V2_Init_video_uploadRequest : IShopeeRequest<V2_Init_video_uploadResponse>
    {
        /// <summary>
        /// This class neither computes the hash nor reads the file, so the caller must supply both
        /// values to match the file.
        /// </summary>
        public string file_md5 { get; set; }

        /// <summary>
        /// Kept as long so sizes beyond the int range, about 2 GB, still fit.
        /// </summary>
        public long file_size { get; set; }

        public string GetApiName()
        {
            return "/api/v2/media_space/init_video_upload";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parm = new ShopeeDictionary();
            parm.Add("file_md5", file_md5);
            parm.Add("file_size", file_size);
            return parm;
        }
    }
}
