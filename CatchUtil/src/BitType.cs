/*
 * Names 32-bit and 16-bit widths; each enum value equals its bit count.
 */
namespace CatchUtil
{
    public enum BitType
    {
        Bit32 = 32,
        Bit16 = 16
    }
}
