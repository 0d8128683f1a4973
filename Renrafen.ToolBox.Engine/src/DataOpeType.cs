/*
 * Pairs a gather or upload direction with a content type; the content type chooses the data
 * operation.
 */
namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 数据操作类型：采集或上传哪一类内容
    /// </summary>
    public class DataOpeType
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public OpeTypeEnum OpeType { get; set; }
        public ContentTypeEnum ContentType { get; set; }
    }
}
