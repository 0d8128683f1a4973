/*
 * Extends IServiceBase with a ToolCode string that callers can both read and set.
 */
namespace Renrafen.ToolBox.Common
{
    public interface ICommonServiceBase:IServiceBase
    {
        string ToolCode
        {
            set;
            get;
        }
    }
}
