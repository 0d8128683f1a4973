namespace CatchUtil.Entity
{
    /// <summary>
    /// 拼多多规格属性值实体
    /// </summary>
    public class PDDSkuSpecValueEntity
    {
        /// <summary>
        /// 属性值名
        /// </summary>
        public string vname { get; set; }
        /// <summary>
        /// 属性值Id
        /// </summary>
        public string vid { get; set; }
    }
}
