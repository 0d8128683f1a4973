namespace Shopee.ZhuliItem.View.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static CultureInfo resourceCulture;
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static Bitmap _1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("1", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap _11
        {
            get
            {
                object obj2 = ResourceManager.GetObject("11", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap _2
        {
            get
            {
                object obj2 = ResourceManager.GetObject("2", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap _21
        {
            get
            {
                object obj2 = ResourceManager.GetObject("21", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap _3
        {
            get
            {
                object obj2 = ResourceManager.GetObject("3", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap _31
        {
            get
            {
                object obj2 = ResourceManager.GetObject("31", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap _4
        {
            get
            {
                object obj2 = ResourceManager.GetObject("4", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap _41
        {
            get
            {
                object obj2 = ResourceManager.GetObject("41", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap _5
        {
            get
            {
                object obj2 = ResourceManager.GetObject("5", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap _51
        {
            get
            {
                object obj2 = ResourceManager.GetObject("51", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap _6
        {
            get
            {
                object obj2 = ResourceManager.GetObject("6", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap _7
        {
            get
            {
                object obj2 = ResourceManager.GetObject("7", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap _8
        {
            get
            {
                object obj2 = ResourceManager.GetObject("8", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap ali
        {
            get
            {
                object obj2 = ResourceManager.GetObject("ali", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap aliExpress
        {
            get
            {
                object obj2 = ResourceManager.GetObject("aliExpress", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap BatchEdit
        {
            get
            {
                object obj2 = ResourceManager.GetObject("BatchEdit", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap BatchEovalute
        {
            get
            {
                object obj2 = ResourceManager.GetObject("BatchEovalute", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap BatchSendGoods
        {
            get
            {
                object obj2 = ResourceManager.GetObject("BatchSendGoods", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap catchOther
        {
            get
            {
                object obj2 = ResourceManager.GetObject("catchOther", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap copyshop
        {
            get
            {
                object obj2 = ResourceManager.GetObject("copyshop", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap del
        {
            get
            {
                object obj2 = ResourceManager.GetObject("del", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap del1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("del1", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap delivery1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("delivery1", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap DownloadOrder
        {
            get
            {
                object obj2 = ResourceManager.GetObject("DownloadOrder", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap downlod
        {
            get
            {
                object obj2 = ResourceManager.GetObject("downlod", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap downlod1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("downlod1", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap evaluate
        {
            get
            {
                object obj2 = ResourceManager.GetObject("evaluate", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap evaluate1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("evaluate1", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap Export
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Export", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap markbg
        {
            get
            {
                object obj2 = ResourceManager.GetObject("markbg", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap modify
        {
            get
            {
                object obj2 = ResourceManager.GetObject("modify", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap modify1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("modify1", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap NoImg
        {
            get
            {
                object obj2 = ResourceManager.GetObject("NoImg", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap OrderEnter
        {
            get
            {
                object obj2 = ResourceManager.GetObject("OrderEnter", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap PDD
        {
            get
            {
                object obj2 = ResourceManager.GetObject("PDD", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap print1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("print1", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap PrintDelivery
        {
            get
            {
                object obj2 = ResourceManager.GetObject("PrintDelivery", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap PrinterTogther
        {
            get
            {
                object obj2 = ResourceManager.GetObject("PrinterTogther", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap PrintLogistics
        {
            get
            {
                object obj2 = ResourceManager.GetObject("PrintLogistics", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap qq
        {
            get
            {
                object obj2 = ResourceManager.GetObject("qq", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap send1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("send1", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap setting1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("setting1", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap shopee_brazil
        {
            get
            {
                object obj2 = ResourceManager.GetObject("shopee-brazil", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap shopee_indonesia
        {
            get
            {
                object obj2 = ResourceManager.GetObject("shopee-indonesia", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap shopee_malaysia
        {
            get
            {
                object obj2 = ResourceManager.GetObject("shopee-malaysia", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap shopee_philippines
        {
            get
            {
                object obj2 = ResourceManager.GetObject("shopee-philippines", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap shopee_singapore
        {
            get
            {
                object obj2 = ResourceManager.GetObject("shopee-singapore", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap shopee_taiwan
        {
            get
            {
                object obj2 = ResourceManager.GetObject("shopee-taiwan", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap shopee_thailand
        {
            get
            {
                object obj2 = ResourceManager.GetObject("shopee-thailand", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap shopee_vietnam
        {
            get
            {
                object obj2 = ResourceManager.GetObject("shopee-vietnam", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap SystemSetting
        {
            get
            {
                object obj2 = ResourceManager.GetObject("SystemSetting", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap taobao
        {
            get
            {
                object obj2 = ResourceManager.GetObject("taobao", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap tipImg
        {
            get
            {
                object obj2 = ResourceManager.GetObject("tipImg", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap tipShow
        {
            get
            {
                object obj2 = ResourceManager.GetObject("tipShow", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap tipTitle
        {
            get
            {
                object obj2 = ResourceManager.GetObject("tipTitle", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap togher
        {
            get
            {
                object obj2 = ResourceManager.GetObject("togher", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap togher1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("togher1", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap upload
        {
            get
            {
                object obj2 = ResourceManager.GetObject("upload", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap vvic
        {
            get
            {
                object obj2 = ResourceManager.GetObject("vvic", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap ww
        {
            get
            {
                object obj2 = ResourceManager.GetObject("ww", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap YesImg
        {
            get
            {
                object obj2 = ResourceManager.GetObject("YesImg", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap 加号
        {
            get
            {
                object obj2 = ResourceManager.GetObject("加号", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap 叉号
        {
            get
            {
                object obj2 = ResourceManager.GetObject("叉号", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap 备注_0
        {
            get
            {
                object obj2 = ResourceManager.GetObject("备注_0", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap 备注_1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("备注_1", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap 备注_2
        {
            get
            {
                object obj2 = ResourceManager.GetObject("备注_2", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap 备注_3
        {
            get
            {
                object obj2 = ResourceManager.GetObject("备注_3", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap 备注_4
        {
            get
            {
                object obj2 = ResourceManager.GetObject("备注_4", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap 备注_5
        {
            get
            {
                object obj2 = ResourceManager.GetObject("备注_5", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap 快递统计
        {
            get
            {
                object obj2 = ResourceManager.GetObject("快递统计", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap 效果图
        {
            get
            {
                object obj2 = ResourceManager.GetObject("效果图", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap 效果图1
        {
            get
            {
                object obj2 = ResourceManager.GetObject("效果图1", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        internal static Bitmap 添加图片
        {
            get
            {
                object obj2 = ResourceManager.GetObject("添加图片", resourceCulture);
                return (Bitmap)obj2;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("Shopee.ZhuliItem.View.Properties.Resources", typeof(Shopee.ZhuliItem.View.Properties.Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }
    }
}
