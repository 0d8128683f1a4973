namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// IAPITaobaoProduct（宿主实现：APITaobaoProduct）
    /// </summary>
    public interface IAPITaobaoProduct
    {
    }
}
