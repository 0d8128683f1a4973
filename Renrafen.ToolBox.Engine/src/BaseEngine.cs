/*
 * Holds the three registered factories as process-wide static state. Initial stores them, and each
 * getter returns null until Initial has run. BaseOperater.DataOperate reads DataOperateFactory on
 * every access, so a later Initial call takes effect on the next read.
 */
namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 引擎入口：宿主启动时登记数据操作工厂、上传器工厂和采集器工厂
    /// </summary>
    public static class BaseEngine
    {
        private static BaseDataOperateFactory _dataOperateFactory;
        private static BaseOperaterFactory _uploaderFactory;
        private static BaseOperaterFactory _gatherFactory;

        public static void Initial(BaseDataOperateFactory dataOperateFactory, BaseOperaterFactory uploaderFactory, BaseOperaterFactory gatherFactory)
        {
            _dataOperateFactory = dataOperateFactory;
            _uploaderFactory = uploaderFactory;
            _gatherFactory = gatherFactory;
        }

        public static BaseDataOperateFactory DataOperateFactory
        {
            get { return _dataOperateFactory; }
        }

        public static BaseOperaterFactory UploaderFactory
        {
            get { return _uploaderFactory; }
        }

        public static BaseOperaterFactory GatherFactory
        {
            get { return _gatherFactory; }
        }
    }

    /// <summary>
    /// 按平台提供操作执行者（上传器或采集器）
    /// </summary>
    public abstract class BaseOperaterFactory
    {
        /// <summary>
        /// Returns the uploader or gatherer for a platform id.
        /// </summary>
        public abstract BaseOperater GetOperater(int sysId);
    }
}
