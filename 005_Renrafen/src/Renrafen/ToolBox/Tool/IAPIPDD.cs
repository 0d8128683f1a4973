namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 拼多多的API平台：商品接口
    /// </summary>
    public interface IAPIPDD
    {
        IAPIPDDItem Item { get; set; }
    }
}
