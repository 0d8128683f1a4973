namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 数据实体基类：值存在 EntityCustom 中
    /// </summary>
    public abstract class BaseEntity
    {
        public abstract EntityCustom EntityCustom { get; }
    }
}
