namespace CatchUtil.Entity
{
    /// <summary>
    /// 淘宝宝贝属性实体类
    /// </summary>
    public class TaoBaoItemPropEntity
    {
        /// <summary>
        /// 名 比如 上市时间
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 值 比如 2010年春
        /// </summary>
        public string value { get; set; }
    }
}
