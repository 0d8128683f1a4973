/*
 * Abstract lookup that maps a content type to its data operation.
 */
namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 按数据内容类型提供数据操作
    /// </summary>
    public abstract class BaseDataOperateFactory
    {
        public abstract BaseDataOperate GetBaseDataOperate(ContentTypeEnum contentType);
    }
}
