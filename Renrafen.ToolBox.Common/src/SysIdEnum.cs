/*
 * Platform numbers used as sysId values. They are set explicitly, so they are not consecutive.
 */
namespace Renrafen.ToolBox.Common
{
    /// <summary>
    /// 网店平台编号（sysId）
    /// </summary>
    public enum SysIdEnum
    {
        Taobao = 1,
        Besttone = 10,
        Tmall = 11
    }
}
