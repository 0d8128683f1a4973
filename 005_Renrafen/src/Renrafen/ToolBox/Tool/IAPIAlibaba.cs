namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 1688的API平台
    /// </summary>
    public interface IAPIAlibaba
    {
    }
}
