namespace Renrafen.ApiClient.Upgrade
{
    /// <summary>
    /// 工具（或工具箱）的一个待下载文件
    /// </summary>
    public class FileBean
    {
        /// <summary>
        /// 安装目录下的相对目录，"@system" 表示系统目录
        /// </summary>
        public string Path { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 服务端保存的文件名，下载时暂存为 temp\UuidName
        /// </summary>
        public string UuidName { get; set; }

        public string Md5 { get; set; }
    }
}
