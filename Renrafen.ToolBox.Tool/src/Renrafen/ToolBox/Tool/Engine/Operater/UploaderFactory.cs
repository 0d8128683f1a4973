/*
 * Operator factory that returns null for every sysId, so callers of GetOperater must handle a
 * missing uploader.
 */
using Renrafen.ToolBox.Engine;

namespace Renrafen.ToolBox.Tool.Engine.Operater
{
    /// <summary>
    /// 上传器工厂：工具箱中没有哪个平台带网页上传器（ParentOperater没有子类），所以没有上传器
    /// </summary>
    public class UploaderFactory : BaseOperaterFactory
    {
        public override BaseOperater GetOperater(int sysId)
        {
            return null;
        }
    }
}
