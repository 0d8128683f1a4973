// Stand-in for the Taobao open-platform (TOP) SDK: requests and responses for Tmall item and product schemas, size-mapping templates (tmall.*).
// Only the parameters and fields that this project sets or reads. See README, "Stand-ins".
using Top.Api.Response;

namespace Top.Api.Request
{
    /// <summary>
    /// Like the other request classes below, this one has no parameter properties in this stub. The
    /// SDK's Tmall schema requests take the API's arguments as properties, such as the category,
    /// the product and the schema XML.
    /// </summary>
    public class TmallItemAddSchemaGetRequest : BaseTopRequest<TmallItemAddSchemaGetResponse>
    {
        public override string GetApiName()
        {
            return "tmall.item.add.schema.get";
        }
    }

    public class TmallItemIncrementUpdateSchemaGetRequest : BaseTopRequest<TmallItemIncrementUpdateSchemaGetResponse>
    {
        public override string GetApiName()
        {
            return "tmall.item.increment.update.schema.get";
        }
    }

    public class TmallItemSchemaAddRequest : BaseTopRequest<TmallItemSchemaAddResponse>
    {
        public override string GetApiName()
        {
            return "tmall.item.schema.add";
        }
    }

    public class TmallItemSchemaIncrementUpdateRequest : BaseTopRequest<TmallItemSchemaIncrementUpdateResponse>
    {
        public override string GetApiName()
        {
            return "tmall.item.schema.increment.update";
        }
    }

    public class TmallItemSchemaUpdateRequest : BaseTopRequest<TmallItemSchemaUpdateResponse>
    {
        public override string GetApiName()
        {
            return "tmall.item.schema.update";
        }
    }

    public class TmallItemUpdateSchemaGetRequest : BaseTopRequest<TmallItemUpdateSchemaGetResponse>
    {
        public override string GetApiName()
        {
            return "tmall.item.update.schema.get";
        }
    }

    public class TmallItemSizemappingTemplateCreateRequest : BaseTopRequest<TmallItemSizemappingTemplateCreateResponse>
    {
        public override string GetApiName()
        {
            return "tmall.item.sizemapping.template.create";
        }
    }

    public class TmallItemSizemappingTemplateDeleteRequest : BaseTopRequest<TmallItemSizemappingTemplateDeleteResponse>
    {
        public override string GetApiName()
        {
            return "tmall.item.sizemapping.template.delete";
        }
    }

    public class TmallItemSizemappingTemplateGetRequest : BaseTopRequest<TmallItemSizemappingTemplateGetResponse>
    {
        public override string GetApiName()
        {
            return "tmall.item.sizemapping.template.get";
        }
    }

    public class TmallItemSizemappingTemplateUpdateRequest : BaseTopRequest<TmallItemSizemappingTemplateUpdateResponse>
    {
        public override string GetApiName()
        {
            return "tmall.item.sizemapping.template.update";
        }
    }

    public class TmallItemSizemappingTemplatesListRequest : BaseTopRequest<TmallItemSizemappingTemplatesListResponse>
    {
        public override string GetApiName()
        {
            return "tmall.item.sizemapping.templates.list";
        }
    }

    public class TmallProductAddSchemaGetRequest : BaseTopRequest<TmallProductAddSchemaGetResponse>
    {
        public override string GetApiName()
        {
            return "tmall.product.add.schema.get";
        }
    }

    public class TmallProductMatchSchemaGetRequest : BaseTopRequest<TmallProductMatchSchemaGetResponse>
    {
        public override string GetApiName()
        {
            return "tmall.product.match.schema.get";
        }
    }

    public class TmallProductSchemaAddRequest : BaseTopRequest<TmallProductSchemaAddResponse>
    {
        public override string GetApiName()
        {
            return "tmall.product.schema.add";
        }
    }

    public class TmallProductSchemaGetRequest : BaseTopRequest<TmallProductSchemaGetResponse>
    {
        public override string GetApiName()
        {
            return "tmall.product.schema.get";
        }
    }

    public class TmallProductSchemaMatchRequest : BaseTopRequest<TmallProductSchemaMatchResponse>
    {
        public override string GetApiName()
        {
            return "tmall.product.schema.match";
        }
    }

    public class TmallProductSchemaUpdateRequest : BaseTopRequest<TmallProductSchemaUpdateResponse>
    {
        public override string GetApiName()
        {
            return "tmall.product.schema.update";
        }
    }

    public class TmallProductUpdateSchemaGetRequest : BaseTopRequest<TmallProductUpdateSchemaGetResponse>
    {
        public override string GetApiName()
        {
            return "tmall.product.update.schema.get";
        }
    }
}

namespace Top.Api.Response
{
    /// <summary>
    /// Like the other response classes below, this one is empty in this stub, so a reply fills only
    /// the inherited error fields and Body. The SDK's classes carry the API's result fields.
    /// </summary>
    public class TmallItemAddSchemaGetResponse : TopResponse
    {
    }

    public class TmallItemIncrementUpdateSchemaGetResponse : TopResponse
    {
    }

    public class TmallItemSchemaAddResponse : TopResponse
    {
    }

    public class TmallItemSchemaIncrementUpdateResponse : TopResponse
    {
    }

    public class TmallItemSchemaUpdateResponse : TopResponse
    {
    }

    public class TmallItemUpdateSchemaGetResponse : TopResponse
    {
    }

    public class TmallItemSizemappingTemplateCreateResponse : TopResponse
    {
    }

    public class TmallItemSizemappingTemplateDeleteResponse : TopResponse
    {
    }

    public class TmallItemSizemappingTemplateGetResponse : TopResponse
    {
    }

    public class TmallItemSizemappingTemplateUpdateResponse : TopResponse
    {
    }

    public class TmallItemSizemappingTemplatesListResponse : TopResponse
    {
    }

    public class TmallProductAddSchemaGetResponse : TopResponse
    {
    }

    public class TmallProductMatchSchemaGetResponse : TopResponse
    {
    }

    public class TmallProductSchemaAddResponse : TopResponse
    {
    }

    public class TmallProductSchemaGetResponse : TopResponse
    {
    }

    public class TmallProductSchemaMatchResponse : TopResponse
    {
    }

    public class TmallProductSchemaUpdateResponse : TopResponse
    {
    }

    public class TmallProductUpdateSchemaGetResponse : TopResponse
    {
    }
}
