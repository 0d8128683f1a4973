namespace CatchAliSDK
{
    /// <summary>
    /// 主图及其位置
    /// </summary>
    public class ItemImg
    {
        public string Url { get; set; }

        public int Position { get; set; }
    }
}
