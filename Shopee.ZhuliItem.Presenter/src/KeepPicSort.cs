/*
 * Two property holders for image work, with no logic of their own. KeepPicSort pairs one source
 * image URL with its Sp_img record, the Sp_img records still to download, and a running count.
 * ThreadCommonParm bundles a list of those entries with two dictionaries from source URL to local
 * path and a list of local paths. Every member is a plain settable property that stays null or
 * zero until a caller assigns it.
 */
using System.Collections.Generic;
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.Presenter
{
    /// <summary>
    /// 图片排序整体用对象
    /// </summary>
    public class KeepPicSort
    {
        /// <summary>
        /// 要排序图片的原始Url
        /// </summary>
        public string webPicUrl
        {
            get;
            set;
        }

        /// <summary>
        /// 图片排序对象
        /// </summary>
        public Sp_img spImg
        {
            get;
            set;
        }

        /// <summary>
        /// 再转换完图片地址后，需要下载的图片对象
        /// </summary>
        public List<Sp_img> spImgs
        {
            get;
            set;
        }

        /// <summary>
        /// 当前处理的有几个
        /// </summary>
        public int currentNum
        {
            get;
            set;
        }
    }


    /// <summary>
    /// Groups the collections that one image job shares; none of them is created here, so a caller
    /// must assign each before reading it.
    /// </summary>
    public class ThreadCommonParm
    {
        /// <summary>
        /// 图片排序操作对象
        /// </summary>
        public List<KeepPicSort> picSorts
        {
            get;
            set;
        }

        /// <summary>
        /// 需要下载的图片Key=原始Url,Value=本地保存路径地址
        /// </summary>
        public Dictionary<string, string> DownloadDic
        {
            get;
            set;
        }

        /// <summary>
        /// 轮播图片需要下载的
        /// </summary>
        public Dictionary<string, string> lunboImgDic
        {
            get;
            set;
        }

        /// <summary>
        /// 需要删除的本地地址
        /// </summary>
        public IList<string> delUrl
        {
            get;
            set;
        }
    }

}
