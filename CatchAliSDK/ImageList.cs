namespace CatchAliSDK
{
    public class ImageList
    {
        public string OriginalImageURI { get; set; }
    }
}
