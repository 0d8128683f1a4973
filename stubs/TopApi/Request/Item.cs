// Stand-in for the Taobao open-platform (TOP) SDK: requests and responses for items (taobao.item*, taobao.items*, taobao.itemcats*).
// Only the parameters and fields that this project sets or reads. See README, "Stand-ins".
using System.Collections.Generic;
using Top.Api.Domain;
using Top.Api.Response;

namespace Top.Api.Request
{
    /// <summary>
    /// No business parameters are sent here, unlike the SDK's request, which carries the item's
    /// title, price, category, quantity and image; Execute also posts only text parameters, so no
    /// image file can go with it.
    /// </summary>
    public class ItemAddRequest : BaseTopRequest<ItemAddResponse>
    {
        public override string GetApiName()
        {
            return "taobao.item.add";
        }
    }

    public class ItemDeleteRequest : BaseTopRequest<ItemDeleteResponse>
    {
        public override string GetApiName()
        {
            return "taobao.item.delete";
        }
    }

    public class ItemImgDeleteRequest : BaseTopRequest<ItemImgDeleteResponse>
    {
        public override string GetApiName()
        {
            return "taobao.item.img.delete";
        }
    }

    /// <summary>
    /// The SDK's upload request carries the item id and an image file; here it carries neither.
    /// </summary>
    public class ItemImgUploadRequest : BaseTopRequest<ItemImgUploadResponse>
    {
        public override string GetApiName()
        {
            return "taobao.item.img.upload";
        }
    }

    public class ItemPropimgDeleteRequest : BaseTopRequest<ItemPropimgDeleteResponse>
    {
        public override string GetApiName()
        {
            return "taobao.item.propimg.delete";
        }
    }

    public class ItemPropimgUploadRequest : BaseTopRequest<ItemPropimgUploadResponse>
    {
        public override string GetApiName()
        {
            return "taobao.item.propimg.upload";
        }
    }

    public class ItemSellerGetRequest : BaseTopRequest<ItemSellerGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.item.seller.get";
        }
    }

    public class ItemSkuDeleteRequest : BaseTopRequest<ItemSkuDeleteResponse>
    {
        public override string GetApiName()
        {
            return "taobao.item.sku.delete";
        }
    }

    public class ItemUpdateDelistingRequest : BaseTopRequest<ItemUpdateDelistingResponse>
    {
        public override string GetApiName()
        {
            return "taobao.item.update.delisting";
        }
    }

    public class ItemUpdateListingRequest : BaseTopRequest<ItemUpdateListingResponse>
    {
        public override string GetApiName()
        {
            return "taobao.item.update.listing";
        }
    }

    public class ItemUpdateRequest : BaseTopRequest<ItemUpdateResponse>
    {
        public override string GetApiName()
        {
            return "taobao.item.update";
        }
    }

    public class ItemsInventoryGetRequest : BaseTopRequest<ItemsInventoryGetResponse>
    {
        public string Fields { get; set; }

        public long? PageNo { get; set; }

        public long? PageSize { get; set; }

        public override string GetApiName()
        {
            return "taobao.items.inventory.get";
        }

        /// <summary>
        /// Only fields, page_no and page_size are sent; the SDK's request also offers filters such
        /// as q, cid and banner.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("fields", this.Fields);
            parameters.Add("page_no", this.PageNo);
            parameters.Add("page_size", this.PageSize);
            return parameters;
        }
    }

    public class ItemsOnsaleGetRequest : BaseTopRequest<ItemsOnsaleGetResponse>
    {
        public string Fields { get; set; }

        public long? PageNo { get; set; }

        public long? PageSize { get; set; }

        public override string GetApiName()
        {
            return "taobao.items.onsale.get";
        }

        /// <summary>
        /// The same three parameters as the inventory request; the SDK's request adds filters such
        /// as q, cid and has_showcase.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("fields", this.Fields);
            parameters.Add("page_no", this.PageNo);
            parameters.Add("page_size", this.PageSize);
            return parameters;
        }
    }

    public class ItemsSellerListGetRequest : BaseTopRequest<ItemsSellerListGetResponse>
    {
        public override string GetApiName()
        {
            return "taobao.items.seller.list.get";
        }
    }

    public class ItemcatsAuthorizeGetRequest : BaseTopRequest<ItemcatsAuthorizeGetResponse>
    {
        public string Fields { get; set; }

        public override string GetApiName()
        {
            return "taobao.itemcats.authorize.get";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("fields", this.Fields);
            return parameters;
        }
    }
}

namespace Top.Api.Response
{
    public class ItemAddResponse : TopResponse
    {
    }

    public class ItemDeleteResponse : TopResponse
    {
    }

    public class ItemImgDeleteResponse : TopResponse
    {
    }

    public class ItemImgUploadResponse : TopResponse
    {
    }

    public class ItemPropimgDeleteResponse : TopResponse
    {
    }

    public class ItemPropimgUploadResponse : TopResponse
    {
    }

    public class ItemSellerGetResponse : TopResponse
    {
    }

    public class ItemSkuDeleteResponse : TopResponse
    {
    }

    public class ItemUpdateDelistingResponse : TopResponse
    {
    }

    public class ItemUpdateListingResponse : TopResponse
    {
    }

    public class ItemUpdateResponse : TopResponse
    {
    }

    public class ItemsInventoryGetResponse : TopResponse
    {
        public List<Item> Items { get; set; }

        public long TotalResults { get; set; }
    }

    public class ItemsOnsaleGetResponse : TopResponse
    {
        public List<Item> Items { get; set; }

        public long TotalResults { get; set; }
    }

    public class ItemsSellerListGetResponse : TopResponse
    {
    }

    public class ItemcatsAuthorizeGetResponse : TopResponse
    {
        public SellerAuthorize SellerAuthorize { get; set; }
    }
}
