namespace Shopee.ZhuliItem.IPresenter
{
    public interface ISavePDDPresenter
    {
        /// <summary>
        /// parms: 链接文本, PDDCommonProperty[, 多店铺商品 Dictionary&lt;int, Sp_pddItem&gt;]；返回失败数
        /// </summary>
        object CatchAndSavePDDUrls(params object[] parms);
    }
}
