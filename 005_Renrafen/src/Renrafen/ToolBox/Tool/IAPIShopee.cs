namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 虾皮的API平台
    /// </summary>
    public interface IAPIShopee
    {
    }
}
