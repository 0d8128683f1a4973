/*
 * Defines a delegate type for any method that takes no arguments and returns nothing.
 */
namespace Shopee.ZhuliItem.View
{
    public delegate void Task();
}
