using Renrafen.ToolBox.Common;
using Shopee.ZhuliItem.IPresenter;

namespace Shopee.ZhuliItem.Presenter
{
    /// <summary>
    /// 商品链接获取（GetPDDItemView 取得它，没有调用它的成员）
    /// </summary>
    public class GetItemUrlPresenter : IGetItemUrlPresenter, IPresenterBase
    {
    }
}
