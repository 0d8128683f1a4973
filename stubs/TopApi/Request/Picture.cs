// Stand-in for the Taobao open-platform (TOP) SDK: requests and responses for picture space (taobao.picture.*).
// Only the parameters and fields that this project sets or reads. See README, "Stand-ins".
using System.Collections.Generic;
using Top.Api.Domain;
using Top.Api.Response;

namespace Top.Api.Request
{
    public class PictureCategoryGetRequest : BaseTopRequest<PictureCategoryGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.picture.category.get";
        }
    }

    public class PictureUploadRequest : BaseTopRequest<PictureUploadResponse>
    {
        public override string GetApiName()
        {
            return "taobao.picture.upload";
        }
    }
}

namespace Top.Api.Response
{
    public class PictureCategoryGetResponse : TopResponse
    {
        public List<PictureCategory> PictureCategories { get; set; }
    }

    public class PictureUploadResponse : TopResponse
    {
    }
}
