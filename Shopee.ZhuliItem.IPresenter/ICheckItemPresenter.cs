namespace Shopee.ZhuliItem.IPresenter
{
    /// <summary>
    /// 商品检查（只在注册里出现，没有调用它的成员）
    /// </summary>
    public interface ICheckItemPresenter
    {
    }
}
