/*
 * Declares a delegate taking any number of object arguments and returning object.
 */
namespace CatchUtil.subView
{
    public delegate object ExcuteDelegate(params object[] parms);
}
