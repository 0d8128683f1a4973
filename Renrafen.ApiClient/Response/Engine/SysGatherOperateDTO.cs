using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 采集操作
    /// </summary>
    public class SysGatherOperateDTO : BaseDTO
    {
        public int Stepid { get; set; }

        public string Code { get; set; }

        public int Operatetype { get; set; }

        public int Orderno { get; set; }
    }
}
