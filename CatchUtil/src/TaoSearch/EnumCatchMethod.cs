/*
 * Selects between two catch sources, Tao and Tamll, numbered 0 and 1.
 */
namespace CatchUtil.TaoSearch
{
    public enum EnumCatchMethod
    {
        Tao,
        Tamll
    }
}
