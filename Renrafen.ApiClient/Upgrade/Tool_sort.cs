using System;

namespace Renrafen.ApiClient.Upgrade
{
    /// <summary>
    /// 工具分类
    /// </summary>
    public class Tool_sort
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public int Levels { get; set; }

        /// <summary>
        /// The parent is referenced both by Parentcode and by Parentid.
        /// </summary>
        public string Parentcode { get; set; }

        public int Parentid { get; set; }

        public int Del { get; set; }

        public DateTime Modifytime { get; set; }
    }
}
