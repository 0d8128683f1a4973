namespace Renrafen.ToolBox
{
    /// <summary>
    /// 网店及其缓存数据的状态值
    /// </summary>
    public static class SzgEnum
    {
        /// <summary>
        /// 网店平台，与 sysId 相同
        /// </summary>
        public enum ShopPlat
        {
            Taobao = 1,
            Alibaba = 7
        }

        /// <summary>
        /// 图片空间类型
        /// </summary>
        public enum PictureSpaceType
        {
            Taobao = 1,
            Alibaba = 7
        }

        /// <summary>
        /// 上传状态
        /// </summary>
        public enum UploadState
        {
            NotUpload = 0,
            Finish = 1
        }

        /// <summary>
        /// 同步状态
        /// </summary>
        public enum SynchState
        {
            NotSynch = 0,
            AlreadSynch = 1
        }

        /// <summary>
        /// 订购状态
        /// </summary>
        public enum OrderState
        {
            Normal = 0,
            Expire = 1,
            Out = 2
        }
    }
}
