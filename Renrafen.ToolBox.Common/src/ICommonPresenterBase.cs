/*
 * Extends IPresenterBase with a ToolCode string that callers can both read and set.
 */
namespace Renrafen.ToolBox.Common
{
    public interface ICommonPresenterBase:IPresenterBase
    {
        string ToolCode
        {
            set;
            get;
        }
    }
}
