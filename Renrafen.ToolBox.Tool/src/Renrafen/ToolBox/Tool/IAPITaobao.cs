/*
 * Gathers the Taobao API call groups behind one object. TaobaoTime gives a clock corrected to the
 * server, and ten settable properties each hold the interface for one group, so a call reads like
 * api.Trade.GetTrade(request, shopId).
 */
using System;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 淘宝的API平台
    /// </summary>
    public interface IAPITaobao
    {
        /// <summary>
        /// 按淘宝服务器时间校正后的当前时间
        /// </summary>
        DateTime TaobaoTime { get; }
        IAPITaobaoItem Item { get; set; }
        IAPITaobaoPicture Picture { get; set; }
        IAPITaobaoTrade Trade { get; set; }
        IAPITaobaoProduct Product { get; set; }
        IAPITaobaoFenxiao Fenxiao { get; set; }
        IAPITaobaoTmc Tmc { get; set; }
        IAPITaobaoWuliu Wuliu { get; set; }
        IAPITaobaoMa Ma { get; set; }
        IAPITaobaoWuliuNew WuliuNew { get; set; }
        IAPITmallItemSizeMapping TmallItemSizeMapping { get; set; }
    }
}
