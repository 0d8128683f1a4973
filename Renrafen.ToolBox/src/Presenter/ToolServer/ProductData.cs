using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Presenter.ToolServer
{
    /// <summary>
    /// 产品数据接口；工具没有调用它的成员
    /// </summary>
    class ProductData : IProductData
    {
    }
}
