namespace CatchAliSDK
{
    public class ItemImg
    {
        public string Url { get; set; }
        public int Position { get; set; }
    }
}
