using System;

namespace Renrafen.ApiClient.Upgrade
{
    /// <summary>
    /// 工具所属分类
    /// </summary>
    public class Tool_productSort
    {
        public int Id { get; set; }

        /// <summary>
        /// Joins a tool and a category by their codes, not by id.
        /// </summary>
        public string Productcode { get; set; }

        public string Sortcode { get; set; }

        public int Del { get; set; }

        public DateTime Modifytime { get; set; }
    }
}
