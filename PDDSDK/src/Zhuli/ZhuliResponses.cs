using PDDSDK.Response;

namespace PDDZHULISDK.Response
{
    /// <summary>
    /// pdd.goods.add 的响应；内容原样保留在 Body 中。
    /// </summary>
    public class pddGoodsAddResponse : PDDResponse
    {
    }

    /// <summary>
    /// pdd.goods.image.upload 的响应；内容原样保留在 Body 中。
    /// </summary>
    public class pddGoodsPictureUploadResponse : PDDResponse
    {
    }

    /// <summary>
    /// pdd.goods.spec.get 的响应；内容原样保留在 Body 中。
    /// </summary>
    public class pddGoodsSpecGetResponse : PDDResponse
    {
    }

    /// <summary>
    /// pdd.goods.spec.id.get 的响应；内容原样保留在 Body 中。
    /// </summary>
    public class pddGoodsSpecIdGetResponse : PDDResponse
    {
    }

    /// <summary>
    /// pdd.goods.mall.template.get 的响应；内容原样保留在 Body 中。
    /// </summary>
    public class pddGoodsMallTemplateGetResponse : PDDResponse
    {
    }

    /// <summary>
    /// pdd.goods.detail.get 的响应；内容原样保留在 Body 中。
    /// </summary>
    public class pddGoodsDetailGetResponse : PDDResponse
    {
    }

    /// <summary>
    /// pdd.goods.list.get 的响应；内容原样保留在 Body 中。
    /// </summary>
    public class GetGoodsResponse : PDDResponse
    {
    }

    /// <summary>
    /// pdd.goods.edit.goods.commit 的响应；内容原样保留在 Body 中。
    /// </summary>
    public class GoodsEditGoodsCommitResponse : PDDResponse
    {
    }

    /// <summary>
    /// pdd.goods.relation.add 的响应；内容原样保留在 Body 中。
    /// </summary>
    public class GoodsRelationAddResponse : PDDResponse
    {
    }

    /// <summary>
    /// pdd.mall.info.get 的响应；内容原样保留在 Body 中。
    /// </summary>
    public class mallInfoGetResponse : PDDResponse
    {
    }
}
