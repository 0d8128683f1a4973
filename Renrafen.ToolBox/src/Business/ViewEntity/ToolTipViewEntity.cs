namespace Renrafen.ToolBox.Business.ViewEntity
{
    /// <summary>
    /// 启动页上的一条提示，ToolCode 为点击后打开的功能，Parms 为其参数
    /// </summary>
    public class ToolTipViewEntity
    {
        /// <summary>
        /// 没有网店
        /// </summary>
        public const int LEVEL_NOSHOP = 1;
        /// <summary>
        /// 未订购或订购已过期
        /// </summary>
        public const int LEVEL_ORDERTIME = 2;
        /// <summary>
        /// 订购三天内过期
        /// </summary>
        public const int LEVEL_ORDER3DAYLEFT = 3;
        /// <summary>
        /// 有待处理的复制或导入任务
        /// </summary>
        public const int LEVEL_COPYORIMPORTTASK = 4;

        public int Level { get; set; }
        public string[] Parms { get; set; }
        public string Tips { get; set; }
        public string ToolCode { get; set; }
    }
}
