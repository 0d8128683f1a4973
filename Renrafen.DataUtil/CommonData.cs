namespace Renrafen.DataUtil
{
    /// <summary>
    /// 工具运行时的公共数据：当前工具编码和它的数据库连接串
    /// </summary>
    public static class CommonData
    {
        /// <summary>
        /// Process-wide static with no locking, so every thread reads and writes the same value.
        /// </summary>
        public static string ToolCode { get; set; }

        public static string ConnString { get; set; }
    }
}
