namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// IAPITaobaoMa（宿主实现：APITaobaoMa）
    /// </summary>
    public interface IAPITaobaoMa
    {
    }
}
