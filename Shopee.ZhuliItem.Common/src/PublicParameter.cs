/*
 * Holds shared regex patterns for recognizing marketplace item-page URLs, plus a generic comparer
 * that sorts objects by a property named at run time. Each of the three static patterns puts the
 * item identifier in a named group itemCode, so a caller reads Groups["itemCode"] no matter which
 * alternative matched. Reverser<T> fixes the element type once, in its constructor. On every
 * Compare it reads the named public instance property from both items through reflection and
 * compares the two values with CaseInsensitiveComparer, swapping them first when the direction is
 * not ascending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 常用共通函数
    /// </summary>
    public class PublicParameter
    {
        public PublicParameter()
        {
            
        }
        /// <summary>
        /// Matches only http URLs; the itemCode is the digits after any of several id-style query
        /// parameters. Because the group is \d*, a match can capture an empty itemCode.
        /// </summary>
        public static string taobaoPattern = @"(http://mdetail\.tmall\.com/venus/spu_detail|http://chaoshi\.detail\.tmall\.com/item|http://item\.(\w*\.)?taobao\.com/item|http://spu\.tmall\.com/spu_detail|http://item\.(\w*\.)?taobao\.com/auction/item_detail|http://item\.tmall\.com/item|http://detail\.tmall\.com/venus/spu_detail|http://detail\.tmall\.com/item|http://(\w*\.)?tmall\.com/detail/view_detail|http://(\w*\.)*taobao\.com/item|http://detail\.tmall\.hk/hk/item)\.htm.*[?&](item_num_id|ItemId|item_id|default_item_id|id|mallstItemId)=(?<itemCode>\d*)";
        /// <summary>
        /// Every alternative reuses the group name itemCode, which .NET allows, so whichever branch
        /// matched fills the same group. \w* here can also capture an empty code.
        /// </summary>
        public static string paipaiPattern = @"http://auction\d\.paipai\.com/search/0/(?<itemCode>\w*)|http://auction\d\.paipai\.com/(?<itemCode>\w*)|http://beauty\.paipai\.com/.*[?&]info=(?<itemCode>\w*)|http://item\.wanggou\.com/search/0/(?<itemCode>\w*)|http://item\.wanggou\.com/(?<itemCode>\w*)";
        /// <summary>
        /// Unlike the other two patterns, every alternative uses \d+, so a successful match always
        /// carries at least one digit in itemCode.
        /// </summary>
        public static string alibabaPattern = @"http://detail\.china\.alibaba\.com/buyer/offerdetail/(?<itemCode>\d+)|http://wholesale\.china\.alibaba\.com/.*?offerId=(?<itemCode>\d+)|http://detail\.china\.alibaba\.com/page/offerdetail_(?<itemCode>\d+).htm|http://detail\.china\.alibaba\.com/offer/(?<itemCode>\d+)\.htm|http://[\S]*((\.com)|(\.cn))/offer/(?<itemCode>\d+)|http://detail\.1688\.com/buyer/offerdetail/(?<itemCode>\d+)|http://wholesale\.1688\.com/.*?offerId=(?<itemCode>\d+)|http://detail\.1688\.com/page/offerdetail_(?<itemCode>\d+)\.htm|http://detail\.1688\.com/offer/(?<itemCode>\d+)\.htm|http://(\w*\.)?(\w*\.)\.1688\.com/.*?offerId=(?<itemCode>\d+)";
    }

    /// <summary>
    /// 通用排序类，对一个元素进行排序
    /// </summary>
    public class Reverser<T>: IComparer<T>
    {
        /// <summary>
        /// Type whose property is read by reflection in Compare; it must declare the property named
        /// in info.name, or InvokeMember throws.
        /// </summary>
        private Type type;
        /// <summary>
        /// Holds the property name and sort direction that Compare reads on every call.
        /// </summary>
        private ReverserInfo info;

        /// <summary>
        /// 比较器类的构造
        /// </summary>
        /// <param name="type">被比较的元素类型</param>
        /// <param name="name">比较的属性名</param>
        /// <param name="direction">比较方向：正向或者反向</param>
        public Reverser(Type type, string name, ReverserInfo.Direction direction)
        {
            this.type = type;
            // This constructor copies the direction only when it is not ASC, so for ASC the info
            // keeps whatever direction it already held.
            info.name = name;
            if (direction != ReverserInfo.Direction.ASC)
            {
                info.direction = direction;
            }
        }

        /// <summary>
        /// 比较器类的构造
        /// </summary>
        /// <param name="className">被比较的元素类型名</param>
        /// <param name="name">比较的属性名</param>
        /// <param name="direction">比较方向：正向或者反向</param>
        public Reverser(string className, string name, ReverserInfo.Direction direction)
        {
            try
            {
                // The true argument makes an unresolvable name throw instead of leaving type null.
                this.type = Type.GetType(className,true);
                info.name = name;
                info.direction = direction;
            }
            catch (Exception e)
            {
                // Rethrows as a plain Exception with only the message, so callers can't catch the
                // original exception type.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// 比较器类的构造
        /// </summary>
        /// <param name="t">被比较的对象</param>
        /// <param name="name">比较的属性名</param>
        /// <param name="direction">比较方向：正向或者反向</param>
        public Reverser(T t, string name, ReverserInfo.Direction direction)
        {
            // Uses the runtime type of the sample object, which may be a subclass of T; this
            // throws if t is null.
            this.type = t.GetType();
            info.name = name;
            info.direction = direction;
        }

        /// <summary>
        /// 实现排序
        /// </summary>
        /// <param name="t1">被排序元素的第一个元素</param>
        /// <param name="t2">被排序元素的第二个元素</param>
        /// <returns>比较结果：-1，0,1</returns>
        int IComparer<T>.Compare(T t1, T t2)
        {
            // Both items are read through the same resolved type, so each item must expose a
            // public readable instance property with this name.
            object x = type.InvokeMember(info.name, System.Reflection.BindingFlags.Public| System.Reflection.BindingFlags.Instance| System.Reflection.BindingFlags.GetProperty, null, t1, null);
            object y = type.InvokeMember(info.name, System.Reflection.BindingFlags.Public| System.Reflection.BindingFlags.Instance| System.Reflection.BindingFlags.GetProperty, null, t2, null);
            if (info.direction != ReverserInfo.Direction.ASC)
            {
                // Swapping the operands reverses the sign of the comparison, which gives
                // descending order without a second comparer.
                this.Swap(ref x, ref y);
            }

            // Strings are compared ignoring case; other values fall back to their IComparable
            // implementation, so both values must be comparable with each other.
            return new System.Collections.CaseInsensitiveComparer().Compare(x, y);           
        }

        /// <summary>
        /// 交换两个对象的位置
        /// </summary>
        /// <param name="x">第一个对象</param>
        /// <param name="y">第二个对象</param>
        private void Swap(ref object x, ref object y)
        {
            // Only the local references are exchanged; the items being sorted are not touched.
            object t = null;
            t = x;
            x = y;
            y = t;
        }
    }  
}
