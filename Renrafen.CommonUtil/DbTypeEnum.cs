namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DbTypeEnum
    {
        SqlServer,
        SqlCeOle
    }
}
