namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 用户自定义基础产品数据（工具中还没有调用它的成员）
    /// </summary>
    public interface IProductData
    {
    }
}
