using Renrafen.ToolBox.Common;
using Shopee.ZhuliItem.IPresenter;

namespace Shopee.ZhuliItem.Presenter
{
    /// <summary>
    /// 商品检查（注册里有，没有调用方）
    /// </summary>
    public class CheckItemPresenter : ICheckItemPresenter, IPresenterBase
    {
    }
}
