/*
 * NeedOrderHighVer checks a function code and returns the needed version name as an out value.
 * GetOrderUrl returns a string for a shop id.
 */
namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// Implemented by ChargeService.
    /// </summary>
    internal interface IChargeService : Renrafen.ToolBox.Common.IServiceBase
    {
        string GetOrderUrl(int shopId);
        bool NeedOrderHighVer(string funCode, out string needVerName);
        bool InWhiteList();
    }
}
