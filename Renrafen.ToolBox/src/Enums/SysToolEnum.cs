namespace Renrafen.ToolBox
{
    /// <summary>
    /// 系统内置工具：名称即工具编号，MainPresenter 以它从容器中按名取出工具视图
    /// </summary>
    public enum SysToolEnum
    {
        None,
        /// <summary>
        /// 网店设置
        /// </summary>
        Tool_ShopSet,
        /// <summary>
        /// 工具下载升级
        /// </summary>
        Tool_DownOrUpgrade
    }
}
