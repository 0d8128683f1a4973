/*
 * String codes for the start-page tip actions: add a shop, edit a shop, order a shop.
 */
namespace Renrafen.ToolBox
{
    /// <summary>
    /// 启动页提示所指向的功能编号
    /// </summary>
    public static class UToolCode
    {
        public const string ADDSHOP = "ADDSHOP";
        public const string EDITSHOP = "EDITSHOP";
        public const string ORDERSHOP = "ORDERSHOP";
    }
}
