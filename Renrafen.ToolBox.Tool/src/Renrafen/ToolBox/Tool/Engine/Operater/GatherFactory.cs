/*
 * Operator factory that returns a new BaseGather for the given sysId, whatever the platform.
 */
using Renrafen.ToolBox.Engine;

namespace Renrafen.ToolBox.Tool.Engine.Operater
{
    /// <summary>
    /// 采集器工厂：每个平台用引擎的采集器
    /// </summary>
    public class GatherFactory : BaseOperaterFactory
    {
        public override BaseOperater GetOperater(int sysId)
        {
            return new BaseGather(sysId);
        }
    }
}
