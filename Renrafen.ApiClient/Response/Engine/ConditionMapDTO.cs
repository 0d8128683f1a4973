using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 条件对照
    /// </summary>
    public class ConditionMapDTO : BaseDTO
    {
        public string Conditiontype { get; set; }

        public string Conditionvalue { get; set; }

        public int Sysid { get; set; }

        public string Sysvalue { get; set; }
    }
}
