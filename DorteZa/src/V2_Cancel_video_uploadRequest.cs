/*
 * Cancels a video upload by its video_upload_id: GetParameters carries that one string, GetApiName
 * gives the media space path and GetApiUrl an empty string.
 */
using System.Collections.Generic;
using DorteZa.Request;
using DorteZa.Response;
using System.Security.Authentication;
using Newtonsoft.Json;


namespace DorteZa
{
    /// <summary>
    /// Cancel video upload
    /// </summary>    
    public class V2_Cancel_video_uploadRequest : IShopeeRequest<V2_Cancel_video_uploadResponse>
    {
        ///<summary>
        ///video_upload_id for the video part.
        ///</summary>
        public string video_upload_id { get; set; }

        public string GetApiName()
        {
            return "/api/v2/media_space/cancel_video_upload";
        }

        public string GetApiUrl()
        {
            return "";
        }

        public IDictionary<string, string> GetParameters()
        {
            ShopeeDictionary parameters = new ShopeeDictionary();
            // The id is added as given; with no value set it is null.
            parameters.Add("video_upload_id", this.video_upload_id);
            return parameters;
        }
    }
}
