namespace Renrafen.ToolBox.IDao
{
    using Renrafen.ToolBox.DbEntity;

    /// <summary>
    /// 下载,升级工具
    /// </summary>
    internal interface IDownOrUpgradeToolDao : Renrafen.ToolBox.Common.IDaoBase
    {
        /// <summary>
        /// 获取工具的产品信息
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        Tool_productsInfo GetProduct(string toolCode);

        /// <summary>
        /// 获取工具的版本信息
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        Tool_version GetToolVer(string toolCode);
        
        /// <summary>
        /// 根据编号获取工具
        /// </summary>
        /// <param name="toolCode"></param>
        /// <returns></returns>
        Tool_productsInfo GetToolByCode(string toolCode);

        /// <summary>
        /// 更新工具版本
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="curVersion"></param>
        void InsertOrUpdateToolVersion(string toolCode, string curVersion);

        /// <summary>
        /// 获取升级平台域名
        /// </summary>
        string UpgradeDomain { get; }
    }
}
