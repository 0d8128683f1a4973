// Stand-in for the csExWB browser control's enumerations (namespace IfacesEnumsStructsClasses):
// only the values the parts assign.
namespace IfacesEnumsStructsClasses
{
    /// <summary>
    /// Text size of the page, from the smallest (0) to the largest (4).
    /// </summary>
    public enum TextSizeWB
    {
        Medium = 2
    }

    /// <summary>
    /// What a double click on the page does; DEFAULT leaves it to the page.
    /// </summary>
    public enum DOCHOSTUIDBLCLK
    {
        DEFAULT = 0
    }
}
