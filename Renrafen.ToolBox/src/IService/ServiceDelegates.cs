using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// 获取到新消息
    /// </summary>
    public delegate void HaveGetMsgHandler(IList<Sys_msg> msgList);

    /// <summary>
    /// 轮询获取到消息
    /// </summary>
    public delegate void HaveGetMsgPollingHandler(IList<Sys_msg> msgList);

    /// <summary>
    /// 系统基础数据更新进度
    /// </summary>
    public delegate void SysBaseDataProgressChangedEventHanlder(int mainMaxValue, int mainCurValue, int curTaskMaxValue, int curTaskValue, string curProgressInfo);

    /// <summary>
    /// 系统基础数据更新结束
    /// </summary>
    public delegate void SysBaseDataProgressFinishEventHanlder(bool suc, string errMsg);

    /// <summary>
    /// 工具下载或升级结束
    /// </summary>
    public delegate void DownOrUpgradeFinishEventHandler(bool suc, string toolCode, string toolName);

    /// <summary>
    /// 工具下载或升级进度
    /// </summary>
    public delegate void DownOrUpgradeProgressChangedEventHandler(string toolCode, int maxValue, int curValue, string curTaskValue, string curProgressInfo);
}
