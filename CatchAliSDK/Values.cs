namespace CatchAliSDK
{
    public class Values
    {
        public string Name { get; set; }
        public string ImageUrl { get; set; }
    }
}
