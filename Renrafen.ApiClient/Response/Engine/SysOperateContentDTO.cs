/*
 * Holds an operation content row from GetSysOperateContentListResponse, pairing a code and name
 * with a table name and field name.
 */
using Renrafen.ApiClient.Common;

namespace Renrafen.ApiClient.Response.Engine
{
    /// <summary>
    /// 操作内容
    /// </summary>
    public class SysOperateContentDTO : BaseDTO
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public string Tablename { get; set; }

        public string Fieldname { get; set; }
    }
}
