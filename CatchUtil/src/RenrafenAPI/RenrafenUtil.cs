/*
 * Copies goString.n bytes, one at a time, from the unmanaged address goString.p and decodes them
 * as UTF-8. A length of 0 yields an empty string.
 */
using System.Text;

namespace CatchUtil.RenrafenAPI
{
    public class RenrafenUtil
    {

        public static string GoStringToCSharpString(GoString goString)
        {
            byte[] data = new byte[goString.n];
            for (var i = 0; i < goString.n; i++)
            {
                data[i] = System.Runtime.InteropServices.Marshal.ReadByte(goString.p, i);
            }
           
            string result = Encoding.UTF8.GetString(data);
            return result;
        }
    }
}
