namespace Shopee.ZhuliItem.IPresenter
{
    /// <summary>
    /// 商品链接获取（GetPDDItemView 取得它，但没有调用它的成员）
    /// </summary>
    public interface IGetItemUrlPresenter
    {
    }
}
