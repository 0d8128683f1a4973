namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 淘宝码接口，工具经 ToolServer 调用，由主程序实现
    /// </summary>
    public interface IAPITaobaoMa
    {

    }
}
