namespace Renrafen.ToolBox.Business.View.WaitOperateUCL
{
    /// <summary>
    /// 工具点击后的事件
    /// </summary>
    /// <param name="toolCode">工具编号</param>
    /// <param name="parms">控制字参数，参数有标识用于指明是否提示需要打开之前订购的工具</param>
    public delegate void ToolClickHandler(string toolCode, string[] parms);
}
