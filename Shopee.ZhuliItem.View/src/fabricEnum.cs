/*
 * Supplies fixed option lists for fabric and fabric content, each turned into Beans in array
 * order. Every call builds a new list, so a caller can change the one it gets without affecting
 * other callers. fabricCatList always returns a new empty list.
 */
using System.Collections.Generic;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.View
{
    /// <summary>
    /// 材质与成分的选项，以及需要填写材质的二级类目
    /// </summary>
    public static class fabricEnum
    {
        private static readonly string[] Fabrics = { "棉", "涤纶", "锦纶", "氨纶", "粘纤", "真丝", "羊毛", "羊绒", "麻", "腈纶", "莫代尔", "天丝", "皮革", "其他" };

        private static readonly string[] FabricContents = { "100%", "95%以上", "90%-95%", "80%-90%", "70%-80%", "50%-70%", "30%-50%", "30%以下" };

        public static IList<Bean> fabricList()
        {
            return ToBeans(Fabrics);
        }

        public static IList<Bean> fabricContentList()
        {
            return ToBeans(FabricContents);
        }

        /// <summary>
        /// 需要材质的二级类目编号（没有类目需要时为空）
        /// </summary>
        public static List<string> fabricCatList()
        {
            return new List<string>();
        }

        private static IList<Bean> ToBeans(string[] names)
        {
            IList<Bean> list = new List<Bean>();
            foreach (string name in names)
            {
                // Both Bean arguments are the same string.
                list.Add(new Bean(name, name));
            }
            return list;
        }
    }
}
