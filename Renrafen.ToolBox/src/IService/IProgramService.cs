namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// 程序启动时的系统设置：IE 版本信息与 COM 组件注册
    /// </summary>
    internal interface IProgramService : Renrafen.ToolBox.Common.IServiceBase
    {
        bool NeedChangeIEInfo();
        bool ChangeIEInfo();
        bool RegisterCom();
    }
}
