using System;

namespace Renrafen.ApiClient.Upgrade
{
    /// <summary>
    /// 工具
    /// </summary>
    public class Tool_productsInfo
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public int Types { get; set; }

        public string Indexurl { get; set; }

        /// <summary>
        /// Raw bytes held inline, so every catalogue entry carries its own copy.
        /// </summary>
        public byte[] Pic { get; set; }

        public int Chargemode { get; set; }

        public string Company { get; set; }

        /// <summary>
        /// Del is an int, while Ispub and Isrecommend are bools.
        /// </summary>
        public int Del { get; set; }

        public string Description { get; set; }

        public bool Ispub { get; set; }

        public bool Isrecommend { get; set; }

        public DateTime Modifytime { get; set; }

        public string Newver { get; set; }

        public DateTime Pubtime { get; set; }

        public string Summary { get; set; }

        public int Usecount { get; set; }
    }
}
