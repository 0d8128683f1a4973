/*
 * Holds one question and its answer as plain text.
 */
namespace Renrafen.ToolBox.ViewEntity
{
    /// <summary>
    /// 工具的常见问答
    /// </summary>
    public class ProductAskViewEntity
    {
        public string Ask { get; set; }
        public string Answer { get; set; }
    }
}
