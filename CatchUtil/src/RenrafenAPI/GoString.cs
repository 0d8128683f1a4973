using System;

namespace CatchUtil.RenrafenAPI
{
    /// <summary>
    /// 调用C接口需要转换成golang类型的帮助类
    /// </summary>
    public struct GoString
    {
        /// <summary>
        /// go类型字符串转换
        /// </summary>
        /// <param name="pointer">传入字符串头指针</param>
        /// <param name="length">传入字符串长度</param>
        public GoString(IntPtr pointer, int length)
        {
            // The pointer is stored as given; the memory it points to must stay valid and unmoved
            // for as long as the native side reads it, and n must match its byte length.
            p = pointer;
            n = length;
        }

        /// <summary>
        /// 字符串头指针
        /// </summary>
        public IntPtr p;

        /// <summary>
        /// 字符串长度
        /// </summary>
        public int n;
    }
}
