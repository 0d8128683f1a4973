/*
 * Declares the callback type for checkbox clicks, passing the state as a bool.
 */
namespace CatchUtil
{
    public delegate void CheckBoxClickedHandler(bool state);
}
