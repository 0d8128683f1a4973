namespace CatchAliSDK
{
    /// <summary>
    /// 主图（原图地址）
    /// </summary>
    public class ImageList
    {
        public string OriginalImageURI { get; set; }
    }
}
