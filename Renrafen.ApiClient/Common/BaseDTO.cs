using System;

namespace Renrafen.ApiClient.Common
{
    /// <summary>
    /// 基础数据的公共字段；各 DTO 的属性按名称（不区分大小写）复制到本地同名实体的同名字段。
    /// </summary>
    public class BaseDTO
    {
        public int Id { get; set; }

        public int Del { get; set; }

        public DateTime Modifytime { get; set; }
    }
}
