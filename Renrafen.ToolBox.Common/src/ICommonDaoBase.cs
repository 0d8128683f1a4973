/*
 * Extends IDaoBase with a ToolCode string that callers can both read and set.
 */
namespace Renrafen.ToolBox.Common
{
    public interface ICommonDaoBase:IDaoBase
    {
        string ToolCode
        {
            set;
            get;
        }
    }
}
