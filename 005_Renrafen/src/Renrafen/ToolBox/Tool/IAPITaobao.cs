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

        /// <summary>
        /// 图片空间
        /// </summary>
        IAPITaobaoPicture Picture { get; }
    }
}
