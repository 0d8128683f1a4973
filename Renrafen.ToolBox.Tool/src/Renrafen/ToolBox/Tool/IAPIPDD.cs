/*
 * Bundles the Pinduoduo item service and the SSFX service as settable properties.
 */
using Renrafen.ToolBox.Tool.SysAPI;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 拼多多的API平台：商品接口和分销接口
    /// </summary>
    public interface IAPIPDD
    {
        IAPIPDDItem Item { get; set; }
        IAPISSFX SSFX { get; set; }
    }
}
