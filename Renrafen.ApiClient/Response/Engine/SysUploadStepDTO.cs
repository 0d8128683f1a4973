using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 上传步骤
    /// </summary>
    public class SysUploadStepDTO : BaseDTO
    {
        public int Sysid { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public int Orderno { get; set; }
    }
}
