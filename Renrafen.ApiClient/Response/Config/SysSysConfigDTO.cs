/*
 * Holds one configuration entry from GetSysSysConfigListResponse, addressed by section group,
 * section name and key, with its value kept as a string.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Config
{
    /// <summary>
    /// 系统配置
    /// </summary>
    public class SysSysConfigDTO : BaseDTO
    {
        public string Sectiongroup { get; set; }

        public string Sectionname { get; set; }

        public string Configkey { get; set; }

        public string Configvalue { get; set; }
    }
}
