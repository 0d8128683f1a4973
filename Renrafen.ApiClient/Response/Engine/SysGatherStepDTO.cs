using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 采集步骤
    /// </summary>
    public class SysGatherStepDTO : BaseDTO
    {
        public int Sysid { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public int Orderno { get; set; }
    }
}
