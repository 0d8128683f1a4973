/*
 * Uploads one user-made link between two shop categories, tagged with the login Sequence; the
 * reply type adds no fields to BaseResponse.
 */
using Renrafen.ApiClient.Common;
using Renrafen.ApiClient.Response.SortMapping;

namespace Renrafen.ApiClient.Request.SortMapping
{
    /// <summary>
    /// 上传用户在两个网店类目间建立的对应关系
    /// </summary>
    public class UserSortRelUploadRequest : BaseRequest<UserSortRelUploadResponse>
    {
        public UserSortRelUploadRequest(string domain)
            : base(domain)
        {
        }

        /// <summary>
        /// Both category ids are sent as strings.
        /// </summary>
        public string SortId1 { get; set; }

        public string SortId2 { get; set; }

        public string Sequence { get; set; }
    }
}
