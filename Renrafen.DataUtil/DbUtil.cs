namespace Renrafen.DataUtil
{
    /// <summary>
    /// 拼 SQL 用的工具
    /// </summary>
    public static class DbUtil
    {
        /// <summary>
        /// 处理字符串里的特殊字符（单引号双写），以便放进 '...' 中
        /// </summary>
        public static string OerateSpecialChar(string value)
        {
            if (value == null) return null;
            return value.Replace("'", "''");
        }
    }
}
