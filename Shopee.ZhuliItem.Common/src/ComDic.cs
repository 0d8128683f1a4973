/*
 * Declares plain value types: a struct pairing a name with an ASC/DESC direction and one of four
 * target kinds, plus two small enums for image kinds and picture transfer.
 */
namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// ReverserInfo值对象，反显信息
    /// </summary>
    public struct ReverserInfo
    {
        public string name;
        public Direction direction;
        public Target target;
        public enum Direction
        {
            ASC,
            DESC
        }
        public enum Target
        {
            CUSTOMER,
            FORM,
            FIELD,
            SERVER
        }
    }
}

namespace Renrafen.Tool.ComModule.Commom
{
    /// <summary>
    /// 图片类型
    /// </summary>
    public enum ImageType
    {
        ProductMainPic,
        PrdTmpMainPic
    }
    
    public enum TransPictureType
    {
        CopyPicture,
        MovePicture
    }
}
